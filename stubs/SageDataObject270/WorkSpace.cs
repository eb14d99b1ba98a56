// A plain stand-in for Sage 50 Accounts' Sage Data Objects (SageDataObject270), not Sage 50 itself:
// the engine, its workspaces and the company data they connect to, kept in memory for the life of the process.
using System;
using System.Collections.Generic;
using System.IO;

namespace SageDataObject270
{
    public class SDOEngine
    {
        public WorkSpaces Workspaces { get; } = new WorkSpaces();
    }

    public class WorkSpaces
    {
        public WorkSpace Add(string name)
        {
            return new WorkSpace();
        }
    }

    public class WorkSpace : IWorkSpace
    {
        CompanyData data;

        /// <summary>
        /// The user name, password and unique name are ignored here, and any existing folder opens;
        /// the real Sage workspace logs on with these credentials.
        /// </summary>
        public bool Connect(string path = "", string usr = "", string psw = "", string unique = "")
        {
            this.data = CompanyData.Open(path);
            return this.data != null;
        }

        public dynamic CreateObject(string name)
        {
            if (this.data == null)
                throw new InvalidOperationException("Not connected");
            switch (name)
            {
                case "PurchaseRecord":
                    return new PurchaseRecord(this.data.Suppliers);
                case "SalesRecord":
                    return new SalesRecord(this.data.Customers);
                case "TransactionPost":
                    return new TransactionPost(this.data);
                case "InvoicePost":
                    return new InvoicePost(this.data);
                default:
                    throw new ArgumentException("Unknown data object " + name);
            }
        }

        public void Disconnect()
        {
            this.data = null;
        }
    }

    // The accounts of one company data folder
    public class CompanyData
    {
        static readonly Dictionary<string, CompanyData> folders = new Dictionary<string, CompanyData>();

        internal readonly List<Dictionary<string, object>> Suppliers = new List<Dictionary<string, object>>();
        internal readonly List<Dictionary<string, object>> Customers = new List<Dictionary<string, object>>();

        internal static CompanyData Open(string path)
        {
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
                return null;
            string folder = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar);
            lock (folders)
            {
                CompanyData data;
                if (!folders.TryGetValue(folder, out data))
                {
                    data = new CompanyData();
                    folders.Add(folder, data);
                }
                return data;
            }
        }
    }
}
