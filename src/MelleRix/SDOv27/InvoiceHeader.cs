/*
 * Holds the header values of one sales invoice that a COM client fills in before posting. SDO
 * creates one InvoiceHeader and hands it out through GetInvoiceHeader. PostSalesInvoice then reads
 * every property declared on IInvoiceHeader by reflection and writes it to the invoice post header
 * under the property's own name. Property names therefore double as the library's field names, and
 * the declared types are what reach SDOHelper.Write. After a successful post SDO swaps in a new
 * object, so a reference a client kept no longer feeds the next post.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv27 {
    /// <summary>
    /// Dual interface: clients can call by DispId through IDispatch or bind to the vtable. Existing
    /// ids and member order should stay fixed once clients are built against them.
    /// </summary>
    [ComVisible(true)]
    [Guid("C956552A-3E2D-4B65-90F3-281AFAC82008")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInvoiceHeader {
        /// <summary>
        /// PostSalesInvoice reads each name through typeof(IInvoiceHeader).GetProperties() and uses
        /// it as a field name. Renaming a property changes which header field is written.
        /// </summary>
        [DispId(1)]
        string ACCOUNT_REF { get; set; }
        [DispId(2)]
        string ADDRESS_1 { get; set; }
        [DispId(3)]
        string ADDRESS_2 { get; set; }
        [DispId(4)]
        string ADDRESS_3 { get; set; }
        [DispId(5)]
        string ADDRESS_4 { get; set; }
        [DispId(6)]
        string ADDRESS_5 { get; set; }
        /// <summary>
        /// Numeric properties the client never sets are still written, as 0, because every declared
        /// property goes to the header.
        /// </summary>
        [DispId(7)]
        double AMOUNT_PREPAID { get; set; }
        [DispId(8)]
        string BANK_CODE { get; set; }
        [DispId(9)]
        double BASE_TOT_NET { get; set; }
        [DispId(10)]
        double BASE_TOT_TAX { get; set; }
        [DispId(11)]
        double BASE_CARR_NET { get; set; }
        [DispId(12)]
        double BASE_CARR_TAX { get; set; }
        [DispId(13)]
        double BASE_SETT_DISC_RATE { get; set; }
        [DispId(14)]
        double BASE_AMOUNT_PAID { get; set; }
        [DispId(15)]
        Int32 CARR_DEPT_NUMBER { get; set; }
        [DispId(16)]
        double CARR_NET { get; set; }
        [DispId(17)]
        string CARR_NOM_CODE { get; set; }
        [DispId(18)]
        double CARR_TAX { get; set; }
        [DispId(19)]
        Int16 CARR_TAX_CODE { get; set; }
        [DispId(20)]
        string CONSIGNMENT_REF { get; set; }
        [DispId(21)]
        string CONTACT_NAME { get; set; }
        [DispId(22)]
        Int16 COURIER { get; set; }
        /// <summary>
        /// byte properties hold 0 to 255, and their values are passed to the header without being
        /// widened.
        /// </summary>
        [DispId(23)]
        byte CURRENCY { get; set; }
        [DispId(24)]
        byte CURRENCY_USED { get; set; }
        [DispId(25)]
        double CUST_DISC_RATE { get; set; }
        [DispId(26)]
        string CUST_ORDER_NUMBER { get; set; }
        [DispId(27)]
        string CUST_TEL_NUMBER { get; set; }
        [DispId(28)]
        string DEL_ADDRESS_1 { get; set; }
        [DispId(29)]
        string DEL_ADDRESS_2 { get; set; }
        [DispId(30)]
        string DEL_ADDRESS_3 { get; set; }
        [DispId(31)]
        string DEL_ADDRESS_4 { get; set; }
        [DispId(32)]
        string DEL_ADDRESS_5 { get; set; }
        [DispId(33)]
        Int16 DELETED_FLAG { get; set; }
        [DispId(34)]
        string DELIVERY_NAME { get; set; }
        [DispId(35)]
        byte DISCOUNT_TYPE { get; set; }
        [DispId(36)]
        double EURO_GROSS { get; set; }
        [DispId(37)]
        double EURO_RATE { get; set; }
        [DispId(38)]
        Int32 EXTERNAL_USAGE { get; set; }
        [DispId(39)]
        Int32 FIRST_ITEM { get; set; }
        [DispId(40)]
        double FOREIGN_GROSS { get; set; }
        [DispId(41)]
        double FOREIGN_RATE { get; set; }
        [DispId(42)]
        Int16 GLOBAL_DEPT_NUMBER { get; set; }
        [DispId(43)]
        string GLOBAL_DETAILS { get; set; }
        [DispId(44)]
        string GLOBAL_NOM_CODE { get; set; }
        [DispId(45)]
        Int16 GLOBAL_TAX_CODE { get; set; }
        /// <summary>
        /// Starts as DateTime.MinValue when never set, and that value is still written at post
        /// time.
        /// </summary>
        [DispId(46)]
        DateTime INVOICE_DATE { get; set; }
        /// <summary>
        /// Int32 here. The value is written as declared; nothing in this class numbers invoices.
        /// </summary>
        [DispId(47)]
        Int32 INVOICE_NUMBER { get; set; }
        [DispId(48)]
        byte INVOICE_TYPE_CODE { get; set; }
        [DispId(49)]
        double ITEMS_NET { get; set; }
        [DispId(50)]
        double ITEMS_TAX { get; set; }
        [DispId(51)]
        string NAME { get; set; }
        [DispId(52)]
        string NOTES_1 { get; set; }
        [DispId(53)]
        string NOTES_2 { get; set; }
        [DispId(54)]
        string NOTES_3 { get; set; }
        [DispId(55)]
        string ORDER_NUMBER { get; set; }
        [DispId(56)]
        string PAYMENT_REF { get; set; }
        [DispId(57)]
        byte PAYMENT_TYPE { get; set; }
        [DispId(58)]
        byte POSTED_CODE { get; set; }
        [DispId(59)]
        byte PRINTED_CODE { get; set; }
        [DispId(60)]
        double SETTLEMENT_DISC_RATE { get; set; }
        [DispId(61)]
        Int16 SETTLEMENT_DUE_DAYS { get; set; }
        [DispId(62)]
        byte STATUS { get; set; }
        [DispId(63)]
        string TAKEN_BY { get; set; }
        /// <summary>
        /// Last of the 64 ids, which run from 1 without gaps. A new property needs the next free
        /// DispId, and it also becomes a header field written on every post.
        /// </summary>
        [DispId(64)]
        Int32 TOTAL_BYTES { get; set; }
    }


    ///////////////////////////////////////////////////////////////////////////
    //class InvoiceHeader definition
    ///////////////////////////////////////////////////////////////////////////

    // InvoiceHeader COM object definition
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid(InvoiceHeader.InvoiceHeaderCLSID)]
    public class InvoiceHeader : IInvoiceHeader
    {
        /// <summary>
        /// The class's Guid attribute reads this constant. The class is not COM-visible itself, so
        /// clients reach it only through IInvoiceHeader returned by SDO.
        /// </summary>
        public const string InvoiceHeaderCLSID = "4F1672E2-2221-462D-8D72-D2F6A888C0E5";

        /// <summary>
        /// Plain auto-properties with no checks. The library first sees these values when
        /// PostSalesInvoice writes them.
        /// </summary>
        public string ACCOUNT_REF { get; set; }
        /// <summary>
        /// String properties start null, so an address line the client never sets is written to the
        /// header as null.
        /// </summary>
        public string ADDRESS_1 { get; set; }
        public string ADDRESS_2 { get; set; }
        public string ADDRESS_3 { get; set; }
        public string ADDRESS_4 { get; set; }
        public string ADDRESS_5 { get; set; }
        public double AMOUNT_PREPAID { get; set; }
        public string BANK_CODE { get; set; }
        public double BASE_TOT_NET { get; set; }
        public double BASE_TOT_TAX { get; set; }
        public double BASE_CARR_NET { get; set; }
        public double BASE_CARR_TAX { get; set; }
        public double BASE_SETT_DISC_RATE { get; set; }
        public double BASE_AMOUNT_PAID { get; set; }
        /// <summary>
        /// CARR_DEPT_NUMBER is Int32 while GLOBAL_DEPT_NUMBER is Int16. Each is passed to
        /// SDOHelper.Write with its declared type, with no narrowing like the one
        /// PostPurchaseInvoice applies to its department number.
        /// </summary>
        public Int32 CARR_DEPT_NUMBER { get; set; }
        public double CARR_NET { get; set; }
        public string CARR_NOM_CODE { get; set; }
        public double CARR_TAX { get; set; }
        public Int16 CARR_TAX_CODE { get; set; }
        public string CONSIGNMENT_REF { get; set; }
        public string CONTACT_NAME { get; set; }
        public Int16 COURIER { get; set; }
        public byte CURRENCY { get; set; }
        public byte CURRENCY_USED { get; set; }
        public double CUST_DISC_RATE { get; set; }
        public string CUST_ORDER_NUMBER { get; set; }
        public string CUST_TEL_NUMBER { get; set; }
        public string DEL_ADDRESS_1 { get; set; }
        public string DEL_ADDRESS_2 { get; set; }
        public string DEL_ADDRESS_3 { get; set; }
        public string DEL_ADDRESS_4 { get; set; }
        public string DEL_ADDRESS_5 { get; set; }
        public Int16 DELETED_FLAG { get; set; }
        public string DELIVERY_NAME { get; set; }
        public byte DISCOUNT_TYPE { get; set; }
        public double EURO_GROSS { get; set; }
        public double EURO_RATE { get; set; }
        public Int32 EXTERNAL_USAGE { get; set; }
        public Int32 FIRST_ITEM { get; set; }
        public double FOREIGN_GROSS { get; set; }
        public double FOREIGN_RATE { get; set; }
        public Int16 GLOBAL_DEPT_NUMBER { get; set; }
        public string GLOBAL_DETAILS { get; set; }
        public string GLOBAL_NOM_CODE { get; set; }
        public Int16 GLOBAL_TAX_CODE { get; set; }
        /// <summary>
        /// DateTime is passed as a DateTime value, not formatted to text.
        /// </summary>
        public DateTime INVOICE_DATE { get; set; }
        public Int32 INVOICE_NUMBER { get; set; }
        public byte INVOICE_TYPE_CODE { get; set; }
        public double ITEMS_NET { get; set; }
        public double ITEMS_TAX { get; set; }
        public string NAME { get; set; }
        public string NOTES_1 { get; set; }
        public string NOTES_2 { get; set; }
        public string NOTES_3 { get; set; }
        public string ORDER_NUMBER { get; set; }
        public string PAYMENT_REF { get; set; }
        public byte PAYMENT_TYPE { get; set; }
        public byte POSTED_CODE { get; set; }
        public byte PRINTED_CODE { get; set; }
        public double SETTLEMENT_DISC_RATE { get; set; }
        public Int16 SETTLEMENT_DUE_DAYS { get; set; }
        public byte STATUS { get; set; }
        public string TAKEN_BY { get; set; }
        public Int32 TOTAL_BYTES { get; set; }
    }
}
