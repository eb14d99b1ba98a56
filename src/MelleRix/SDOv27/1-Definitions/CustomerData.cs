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
        [DispId(1)]
        bool MoveFirst();
        [DispId(2)]
        bool MoveNext();
        [DispId(3)]
        bool MovePrev();
        [DispId(4)]
        bool MoveLast();
        [DispId(5)]
        void Move(int recno);
        [DispId(6)]
        bool IsBOF();
        [DispId(7)]
        bool IsEOF();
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
        [DispId(16)]
        object GetField(String strField);
        [DispId(17)]
        void SetField(String strField, object value);
        [DispId(18)]
        void SetFieldAsString(string strField, string value);
    }
}
