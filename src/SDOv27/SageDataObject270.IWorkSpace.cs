/*
 * Describes a COM dispatch interface whose methods are called by dispatch IDs 4, 5 and 6, each
 * marked PreserveSig so its return value comes back as declared.
 */
using System;
using System.Runtime.InteropServices;

namespace SageDataObject270
{
    // SageDataObject270.IWorkSpace
    // Connects to the company data, creates data objects and disconnects

    #region IWorkSpace Metadata

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("7075CC64-F056-11D0-A34B-000000000000")]
    [TypeIdentifier]
    public interface IWorkSpace
    {
        /// <summary>
        /// Every argument defaults to an empty string and is marshalled as a BSTR.
        /// </summary>
        [PreserveSig]
        [DispId(4)]
        bool Connect([MarshalAs(UnmanagedType.BStr)] string Path = "", [MarshalAs(UnmanagedType.BStr)] string Usr = "", [MarshalAs(UnmanagedType.BStr)] string Psw = "", [MarshalAs(UnmanagedType.BStr)] string Unique = "");

        /// <summary>
        /// The result is marshalled as an IDispatch pointer and typed as object.
        /// </summary>
        [PreserveSig]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateObject([MarshalAs(UnmanagedType.BStr)] string Name);

        [PreserveSig]
        [DispId(6)]
        void Disconnect();
    }

    #endregion
}
