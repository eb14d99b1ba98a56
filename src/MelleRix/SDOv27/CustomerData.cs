/*
 * Wraps one sales record object from a SageDataObject270 workspace behind a dual COM interface, so
 * COM clients can browse, search and edit customer accounts. SDO.GetCustomer builds a CustomerData
 * and passes itself when it holds a workspace. The constructor then calls SetWorkspace, which
 * creates the record object that every other method forwards to. When there was no workspace the
 * record stays null, and each method returns false, 0 or null, or does nothing, without calling
 * the library. Named field access goes through SDOHelper.Read and SDOHelper.Write using the
 * caller's field name.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv27
{
    // same interface definition as ISupplierData

    [ComVisible(true)]
    [Guid("5F1D9357-1900-4F30-BA5E-567E94CBBE87")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICustomerData
    {
        /// <summary>
        /// DispIds 1 to 18 match ISupplierData one for one, so a late-bound client can drive either
        /// wrapper with the same calls. Changing an id breaks clients that bound to the old one.
        /// </summary>
        [DispId(1)]
        bool MoveFirst();
        [DispId(2)]
        bool MoveNext();
        [DispId(3)]
        bool MovePrev();
        [DispId(4)]
        bool MoveLast();
        /// <summary>
        /// recno is passed to the record's Move unchanged, and its range is whatever the library
        /// accepts.
        /// </summary>
        [DispId(5)]
        void Move(int recno);
        [DispId(6)]
        bool IsBOF();
        [DispId(7)]
        bool IsEOF();
        /// <summary>
        /// accRef is the account reference to look for, and partial is handed to the record's Find
        /// as is.
        /// </summary>
        [DispId(8)]
        bool Find(string accRef, bool partial);
        [DispId(9)]
        bool AddNew();
        [DispId(10)]
        bool Edit();
        [DispId(11)]
        bool Remove();
        [DispId(12)]
        bool Update();
        [DispId(13)]
        bool CancelUpdate();
        [DispId(14)]
        bool CanRemove();
        [DispId(15)]
        int Count();
        /// <summary>
        /// Gives back what SDOHelper.Read returns for the named field, or null when the wrapper has
        /// no record.
        /// </summary>
        [DispId(16)]
        object GetField(String strField);
        [DispId(17)]
        void SetField(String strField, object value);
        /// <summary>
        /// Sits beside SetField for clients that only pass strings. The class writes the value the
        /// same way.
        /// </summary>
        [DispId(18)]
        void SetFieldAsString(string strField, string value);
    }


    ///////////////////////////////////////////////////////////////////////////
    //class CustomerData definition
    ///////////////////////////////////////////////////////////////////////////

    // CustomerData COM object definition
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid(CustomerData.CustomerDataCLSID)]
    public class CustomerData : ICustomerData
    {
        /// <summary>
        /// The Guid attribute on the class reads this constant, so the class id is written in one
        /// place.
        /// </summary>
        public const string CustomerDataCLSID = "24597774-D37E-4B3A-B28C-74D125EC7216";

        /// <summary>
        /// workspace and engine are kept from SetWorkspace. The methods here reach the library only
        /// through salesRecord.
        /// </summary>
        SageDataObject270.WorkSpace workspace;
        SageDataObject270.SDOEngine engine;
        /// <summary>
        /// Null until SetWorkspace runs, and every method checks it before touching the library.
        /// </summary>
        SageDataObject270.SalesRecord salesRecord;

        /// <summary>
        /// Leaves the wrapper unbound. SDO.GetCustomer returns this form when not connected, and
        /// SetWorkspace can bind it later.
        /// </summary>
        public CustomerData()
        {
            this.workspace = null;
            this.engine = null;
            this.salesRecord = null;
        }

        /// <summary>
        /// Chains to the parameterless constructor so all fields start null, then binds to the
        /// SDO's current Workspace and Engine.
        /// </summary>
        public CustomerData(SDO sdo) : this()
        {
            this.SetWorkspace(sdo.Workspace, sdo.Engine);
        }

        /// <summary>
        /// Creates a new record object from ws on each call, so calling it again replaces the
        /// previous record along with its position.
        /// </summary>
        public void SetWorkspace(SageDataObject270.WorkSpace ws, SageDataObject270.SDOEngine engine)
        {
            this.workspace = ws;
            this.engine = engine;
            salesRecord = ws.CreateObject("SalesRecord");
        }

        public bool IsBOF()
        {
            // With no record this returns false, as IsEOF does, so an unbound wrapper reports
            // neither edge.
            if (salesRecord == null)
                return false;
            return salesRecord.IsBOF();
        }

        public bool IsEOF()
        {
            if (salesRecord == null)
                return false;
            return salesRecord.IsEOF();
        }

        public void Move(int recno)
        {
            if (salesRecord == null)
                return;
            salesRecord.Move(recno);
        }

        public bool MoveFirst()
        {
            // Returns the library's result; an unbound wrapper also returns false, so callers can
            // test this before walking records.
            if (salesRecord == null)
                return false;
            return salesRecord.MoveFirst();
        }

        public bool MovePrev()
        {
            if (salesRecord == null)
                return false;
            return salesRecord.MovePrev();
        }

        public bool MoveNext()
        {
            if (salesRecord == null)
                return false;
            return salesRecord.MoveNext();
        }

        public bool MoveLast()
        {
            if (salesRecord == null)
                return false;
            return salesRecord.MoveLast();
        }

        public bool Find(string accRef, bool partial)
        {
            // The key is written into the record's ACCOUNT_REF field first, and Find then searches
            // using what that field holds.
            if (salesRecord == null)
                return false;
            SDOHelper.Write(salesRecord, "ACCOUNT_REF", accRef);
            return salesRecord.Find(partial);
        }

        public bool AddNew()
        {
            // AddNew and Edit begin a change that Update saves or CancelUpdate drops. These
            // wrappers only forward the calls and add no checks of their own.
            if (salesRecord == null)
                return false;
            return salesRecord.AddNew();
        }

        public bool Edit()
        {
            if (salesRecord == null)
                return false;
            return salesRecord.Edit();
        }

        public bool Remove()
        {
            if (salesRecord == null)
                return false;
            return salesRecord.Remove();
        }

        public bool Update()
        {
            if (salesRecord == null)
                return false;
            return salesRecord.Update();
        }

        public bool CancelUpdate()
        {
            if (salesRecord == null)
                return false;
            return salesRecord.CancelUpdate();
        }

        public bool CanRemove()
        {
            if (salesRecord == null)
                return false;
            return salesRecord.CanRemove();
        }

        public int Count()
        {
            // 0 for an unbound wrapper; otherwise the record's Count property.
            if (salesRecord == null)
                return 0;
            return salesRecord.Count;
        }

        public object GetField(string strField)
        {
            if (salesRecord == null)
                return null;
            return SDOHelper.Read(salesRecord, strField);
        }

        public void SetField(string strField, object value)
        {
            if (salesRecord == null)
                return;
            // The value goes to SDOHelper.Write as it arrived, with no conversion here.
            SDOHelper.Write(salesRecord, strField, value);
        }

        public void SetFieldAsString(string strField, string value)
        {
            if (salesRecord == null)
                return;
            SDOHelper.Write(salesRecord, strField, value);
        }
    }
}
