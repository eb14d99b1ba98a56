/*
 * Wraps one purchase record object from a SageDataObject270 workspace behind the ISupplierData
 * dual COM interface. It mirrors CustomerData, but for supplier accounts. SDO.GetSupplier builds
 * it and passes the SDO when connected; SetWorkspace then creates the purchase record that every
 * method forwards to. Without a workspace the record stays null, and each method returns false, 0
 * or null, or does nothing. Named field reads and writes go through SDOHelper.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SDOv27 { 
    /// <summary>
    /// The interface id is a constant on SupplierData, so the interface and class ids sit together
    /// on the class.
    /// </summary>
    [ComVisible(true)]
    [Guid(SupplierData.ISupplierData_IID)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISupplierData
    {
        /// <summary>
        /// Same methods and DispIds as ICustomerData, so client code written for one object works
        /// against the other.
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
        /// recno goes to the purchase record's Move unchanged, with no range check here.
        /// </summary>
        [DispId(5)]
        void Move(int recno);
        [DispId(6)]
        bool IsBOF();
        [DispId(7)]
        bool IsEOF();
        /// <summary>
        /// partial is handed to the record's Find as is; accRef becomes the search key.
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
        /// Null comes back when the wrapper is unbound, as well as whatever SDOHelper.Read returns.
        /// </summary>
        [DispId(16)]
        object GetField(String strField);
        [DispId(17)]
        void SetField(String strField, object value);
        [DispId(18)]
        void SetFieldAsString(string strField, string value);
    }


    ///////////////////////////////////////////////////////////////////////////
    //class SupplierData definition
    ///////////////////////////////////////////////////////////////////////////

    // SupplierData COM object definition
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid(SupplierData.SupplierDataCLSID)]
    public class SupplierData : ISupplierData
    {
        /// <summary>
        /// The Guid attribute on ISupplierData reads this constant.
        /// </summary>
        public const string ISupplierData_IID = "02047437-1A30-4B6E-BF10-60BB1021F746";
        /// <summary>
        /// The class's Guid attribute reads this constant. The class is not COM-visible, so clients
        /// reach it through ISupplierData.
        /// </summary>
        public const string SupplierDataCLSID = "2D75C0C2-A579-4F50-A5AB-3B6569971DAB";

        /// <summary>
        /// Stored by SetWorkspace. The methods reach the library only through purchaseRecord.
        /// </summary>
        SageDataObject270.WorkSpace workspace;
        SageDataObject270.SDOEngine engine;
        /// <summary>
        /// Null until SetWorkspace runs, and each method tests it before calling the library.
        /// </summary>
        SageDataObject270.PurchaseRecord purchaseRecord;

        /// <summary>
        /// Unbound form, which SDO.GetSupplier returns when it holds no workspace. SetWorkspace can
        /// bind it later.
        /// </summary>
        public SupplierData()
        {
            this.workspace = null;
            this.engine = null;
            this.purchaseRecord = null;
        }

        /// <summary>
        /// Runs the parameterless constructor first so fields start null, then binds to the SDO's
        /// Workspace and Engine.
        /// </summary>
        public SupplierData(SDO sdo) : this()
        {
            this.SetWorkspace(sdo.Workspace, sdo.Engine);
        }

        public void SetWorkspace(SageDataObject270.WorkSpace ws, SageDataObject270.SDOEngine engine)
        {
            this.workspace = ws;
            this.engine = engine;
            // Each call creates a new purchase record from ws, so calling it again discards the
            // old record and its position.
            purchaseRecord = ws.CreateObject("PurchaseRecord");
        }

        public bool IsBOF()
        {
            // An unbound wrapper answers false here and from IsEOF, so it reports neither edge.
            if (purchaseRecord == null)
                return false;
            return purchaseRecord.IsBOF();
        }

        public bool IsEOF()
        {
            if (purchaseRecord == null)
                return false;
            return purchaseRecord.IsEOF();
        }

        public void Move(int recno)
        {
            if (purchaseRecord == null)
                return;
            purchaseRecord.Move(recno);
        }

        public bool MoveFirst()
        {
            if (purchaseRecord == null)
                return false;
            return purchaseRecord.MoveFirst();
        }

        public bool MovePrev()
        {
            if (purchaseRecord == null)
                return false;
            return purchaseRecord.MovePrev();
        }

        public bool MoveNext()
        {
            if (purchaseRecord == null)
                return false;
            return purchaseRecord.MoveNext();
        }

        public bool MoveLast()
        {
            if (purchaseRecord == null)
                return false;
            return purchaseRecord.MoveLast();
        }

        public bool Find(string accRef, bool partial)
        {
            if (purchaseRecord == null)
                return false;
            // The key is written into the record's ACCOUNT_REF field first, and Find then searches
            // on that field's value.
            SDOHelper.Write(purchaseRecord, "ACCOUNT_REF", accRef);
            return purchaseRecord.Find(partial);
        }

        public bool AddNew()
        {
            if (purchaseRecord == null)
                return false;
            // A new or edited record is kept only after Update; CancelUpdate drops it. No extra
            // ordering checks happen here.
            return purchaseRecord.AddNew();
        }

        public bool Edit()
        {
            if (purchaseRecord == null)
                return false;
            return purchaseRecord.Edit();
        }

        public bool Remove()
        {
            if (purchaseRecord == null)
                return false;
            return purchaseRecord.Remove();
        }

        public bool Update()
        {
            if (purchaseRecord == null)
                return false;
            // Returns the library's result, or false when unbound, so a false result alone does
            // not show which case happened.
            return purchaseRecord.Update();
        }

        public bool CancelUpdate()
        {
            if (purchaseRecord == null)
                return false;
            return purchaseRecord.CancelUpdate();
        }

        public bool CanRemove()
        {
            if (purchaseRecord == null)
                return false;
            return purchaseRecord.CanRemove();
        }

        public int Count()
        {
            // 0 when unbound; otherwise the record's Count property.
            if (purchaseRecord == null)
                return 0;
            return purchaseRecord.Count;
        }

        public object GetField(string strField)
        {
            if (purchaseRecord == null)
                return null;
            return SDOHelper.Read(purchaseRecord, strField);
        }

        public void SetField(string strField, object value)
        {
            if (purchaseRecord == null)
                return;
            // The value is passed to SDOHelper.Write unconverted.
            SDOHelper.Write(purchaseRecord, strField, value);
        }

        public void SetFieldAsString(string strField, string value)
        {
            if (purchaseRecord == null)
                return;
            // Writes the string exactly as SetField would, through the same SDOHelper.Write call.
            SDOHelper.Write(purchaseRecord, strField, value);
        }
    }
}
