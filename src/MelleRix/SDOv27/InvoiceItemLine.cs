/*
 * Defines an invoice line and an ordered collection of lines that a COM client builds before
 * SDO.PostSalesInvoice posts them. Add creates a blank line, appends it and returns it for the
 * client to fill. Item and Remove address lines by zero-based list index. PostSalesInvoice reads
 * the internal list directly and copies every IInvoiceItemLine property onto a new library item by
 * name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SDOv27 {
    [ComVisible(true)]
    [Guid("4D3DB07B-E996-41E2-9B66-2E054A264A40")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInvoiceItemLine
    {
        /// <summary>
        /// Each property name, Text included, is used as the item field name when the line is
        /// posted, so a rename changes the field that gets written.
        /// </summary>
        [DispId(1)]
        string Text { get; set; }
        [DispId(2)]
        string POST_TEXT  { get; set; }
        [DispId(3)]
        Int32 SERVICE_ITEM_LINES  { get; set; }
        [DispId(4)]
        double NET_AMOUNT  { get; set; }
        [DispId(5)]
        double FULL_NET_AMOUNT  { get; set; }
        [DispId(6)]
        double TAX_AMOUNT  { get; set; }
        [DispId(7)]
        string NOMINAL_CODE  { get; set; }
        [DispId(8)]
        Int16 TAX_CODE  { get; set; }
        [DispId(9)]
        double TAX_RATE  { get; set; }
        [DispId(10)]
        Int16 DEPT_NUMBER  { get; set; }
        [DispId(11)]
        string DESCRIPTION  { get; set; }
        [DispId(12)]
        double UNIT_PRICE  { get; set; }
    }

    [ComVisible(true)]
    [Guid("9FB3C852-35FC-4E79-A565-E60DAA16ECE9")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInvoiceItemLineCollection {
        /// <summary>
        /// Returns the stored line itself, so edits the client makes after Add are what get posted.
        /// </summary>
        [DispId(1)]
        IInvoiceItemLine Add();
        /// <summary>
        /// index is zero-based, and removing shifts later lines down by one. Calling Remove(0)
        /// twice therefore drops the first two lines.
        /// </summary>
        [DispId(2)]
        void Remove(int index);
        /// <summary>
        /// An out-of-range index makes List throw ArgumentOutOfRangeException, which a COM client
        /// sees as a failed call.
        /// </summary>
        [DispId(3)]
        IInvoiceItemLine Item(int index);
    }


    ///////////////////////////////////////////////////////////////////////////
    //class InvoiceItemLine definition
    ///////////////////////////////////////////////////////////////////////////

    // InvoiceItemLine COM object definition
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid(InvoiceItemLine.InvoiceItemLineCLSID)]
    public class InvoiceItemLine : IInvoiceItemLine
    {
        /// <summary>
        /// The class's Guid attribute reads this constant. Clients reach lines only through
        /// IInvoiceItemLine.
        /// </summary>
        public const string InvoiceItemLineCLSID = "D7C497FE-22E2-422D-B70E-ACE4D256793E";

        public string Text { get; set; }
        public string POST_TEXT { get; set; }
        public Int32 SERVICE_ITEM_LINES { get; set; }
        public double NET_AMOUNT { get; set; }
        public double FULL_NET_AMOUNT { get; set; }
        public double TAX_AMOUNT { get; set; }
        public string NOMINAL_CODE { get; set; }
        public Int16 TAX_CODE { get; set; }
        public double TAX_RATE { get; set; }
        public Int16 DEPT_NUMBER { get; set; }
        public string DESCRIPTION { get; set; }
        public double UNIT_PRICE { get; set; }
    }


    ///////////////////////////////////////////////////////////////////////////
    //class InvoiceItemLineCollection definition
    ///////////////////////////////////////////////////////////////////////////

    // InvoiceItemLineCollection COM object definition
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid(InvoiceItemLineCollection.InvoiceItemLineCollectionCLSID)]
    public class InvoiceItemLineCollection : IInvoiceItemLineCollection
    {
        public const string InvoiceItemLineCollectionCLSID = "5C7CA047-4620-4C2B-93A4-C7C966A7B301";

        /// <summary>
        /// internal, and SDO.PostSalesInvoice walks it directly in insertion order. The COM
        /// interface exposes no count or enumerator.
        /// </summary>
        internal readonly List<IInvoiceItemLine> lines = new List<IInvoiceItemLine>();

        public IInvoiceItemLine Add()
        {
            // Every property starts at its default: strings null and numbers 0.
            IInvoiceItemLine line = new InvoiceItemLine();
            this.lines.Add(line);
            return line;
        }

        public void Remove(int index)
        {
            this.lines.RemoveAt(index);
        }

        public IInvoiceItemLine Item(int index)
        {
            return this.lines[index];
        }
    }
}
