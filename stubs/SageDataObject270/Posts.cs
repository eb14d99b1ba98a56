// A plain stand-in for Sage 50 Accounts' Sage Data Objects (SageDataObject270), not Sage 50 itself:
// postings, each a Header and Items, whose Update adds the amount to the account's BALANCE.
using System;
using System.Collections.Generic;

namespace SageDataObject270
{
    public class ItemCollection
    {
        internal readonly List<DataObject> items = new List<DataObject>();

        public DataObject Add()
        {
            DataObject item = new DataObject();
            this.items.Add(item);
            return item;
        }
    }

    public class Posting
    {
        protected readonly CompanyData data;

        public DataObject Header { get; } = new DataObject();
        public ItemCollection Items { get; } = new ItemCollection();

        internal Posting(CompanyData data)
        {
            this.data = data;
        }

        protected static double Amount(DataObject dataObject)
        {
            return Convert.ToDouble(dataObject.Fields.Item("NET_AMOUNT").Value) + Convert.ToDouble(dataObject.Fields.Item("TAX_AMOUNT").Value);
        }

        // false when the header's ACCOUNT_REF is none of the accounts
        protected bool AddToBalance(List<Dictionary<string, object>> accounts, double amount)
        {
            string accountRef = Convert.ToString(this.Header.Fields.Item("ACCOUNT_REF").Value);
            Dictionary<string, object> account = accounts.Find(row => Record.Matches(row, accountRef, false));
            if (account == null)
                return false;
            object balance;
            account.TryGetValue("BALANCE", out balance);
            account["BALANCE"] = Convert.ToDouble(balance) + amount;
            return true;
        }
    }

    // Posts a ledger transaction to a supplier account
    public class TransactionPost : Posting
    {
        internal TransactionPost(CompanyData data) : base(data)
        {
        }

        public bool Update()
        {
            return this.AddToBalance(this.data.Suppliers, Amount(this.Header));
        }
    }

    // Posts an invoice or credit to a customer account
    public class InvoicePost : Posting
    {
        public int Type { get; set; }

        internal InvoicePost(CompanyData data) : base(data)
        {
        }

        public bool Update()
        {
            double amount = 0.0;
            foreach (DataObject item in this.Items.items)
                amount += Amount(item);
            // sdoLedgerCredit and sdoLedgerServiceCredit take the amount off
            if (this.Type == 265 || this.Type == 279)
                amount = -amount;
            return this.AddToBalance(this.data.Customers, amount);
        }
    }
}
