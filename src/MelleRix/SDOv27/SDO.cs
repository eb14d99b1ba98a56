/*
 * Provides the main COM entry object. It opens a SageDataObject270 workspace, hands out customer
 * and supplier record wrappers bound to it, and posts purchase and sales invoices. Connect stores
 * the engine and workspace in public fields that CustomerData and SupplierData read when
 * GetCustomer or GetSupplier builds them. Disconnect clears the workspace, so wrappers built after
 * it come back unbound. A sales invoice is staged in one InvoiceHeader and one
 * InvoiceItemLineCollection owned by the SDO, copied by reflection into an invoice post, and both
 * are replaced after a successful update.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SDOv27
{
    /// <summary>
    /// The enums give COM clients named constants. SDO itself uses only sdoTransactionType and
    /// sdoLedgerTypes.
    /// </summary>
    [ComVisible(true)]
    [Guid("3A8E746C-8E5A-4C92-8849-DE2D87FF27EC")]
    public enum sdoBusinessTypes : int
    {
        btAgriculture = 0,
        btMining = 1,
        btConstruction = 2,
        btManufacturingFoodTobaccoAlcoholAndRelatedProducts = 3,
        btManufacturingOtherNonDurableGoodsClothing = 4,
        btManufacturingDurableGoodsCars = 5,
        btTransport = 6,
        btCommunicationsElectricGasSanitary = 7,
        btWholesaleDurableGoods = 8,
        btWholesaleNonDurableGoods = 9,
        /// <summary>
        /// btRetail and btAccountants share one line; the values still run 0 to 17 without gaps.
        /// </summary>
        btRetail = 10, btAccountants = 11,
        btFinanceInsuranceRealEstate = 12,
        btBusinessServices = 13,
        btGovernmentLegalAndEducation = 14,
        btLeisureAndPersonalServices = 15,
        btMembershipNonCommercial = 16,
        btOther = 17,
    }


    [ComVisible(true)]
    [Guid("72D84287-289D-49E0-B2A2-CBF39B20DF38")]
    public enum sdoDiscountType : int
    {
        sdoNoDiscount = 0,
        sdoValueDiscount = 1,
        sdoQtyDiscountA = 2,
        sdoQtyDiscountB = 3,
        sdoQtyDiscountC = 4,
        sdoQtyDiscountD = 5,
        sdoQtyDiscountE = 6,
    }


    [ComVisible(true)]
    [Guid("5910E74A-267D-49CF-93C9-493E6BD461C3")]
    public enum sdoInvoiceItemsType : int
    {
        sdoItemStock = 0,
        sdoItemService = 1,
        sdoItemQtyService = 2,
    }


    [ComVisible(true)]
    [Guid("D8A02381-E565-4E94-9B24-355794AE095A")]
    public enum sdoInvoiceTypes : int
    {
        sdoProductInvoice = 0,
        sdoSopInvoice = 1,
        sdoServiceInvoice = 2,
        sdoProductCredit = 3,
        sdoServiceCredit = 4,
        sdoProductProforma = 5,
        sdoProductQuotation = 6,
        sdoServiceProforma = 7,
        sdoServiceQuotation = 8,
        sdoSopQuote = 9,
        sdoPopQuote = 10,
        sdoSopProforma = 11,
        sdoPopProforma = 12,
    }


    [ComVisible(true)]
    [Guid("D178EF5E-D253-4B43-913B-94087118D136")]
    public enum sdoLedgerTypes : int
    {
        /// <summary>
        /// Ledger values start at 256. PostSalesInvoice writes the chosen one as an int to the
        /// post's Type, and the parameterless overload picks sdoLedgerInvoice, 261.
        /// </summary>
        sdoLedgerSales = 256,
        sdoLedgerPurchase = 257,
        sdoLedgerNominal = 258,
        sdoLedgerStockAdj = 259,
        sdoLedgerBank = 260,
        sdoLedgerInvoice = 261,
        sdoLedgerCheck = 262,
        sdoLedgerRepGen = 263,
        sdoLedgerService = 264,
        sdoLedgerCredit = 265,
        sdoLedgerCashBook = 266,
        sdoLedgerSop = 267,
        sdoLedgerPop = 268,
        sdoLedgerStock = 269,
        sdoLedgerDoctor = 270,
        sdoLedgerTranRec = 271,
        sdoLedgerBills = 272,
        sdoLedgerRecur = 273,
        sdoLedgerSetup = 274,
        sdoLedgerControl = 275,
        sdoLedgerInsurance = 276,
        sdoLedgerInvestment = 277,
        sdoledgerDepreciation = 278,
        sdoLedgerServiceCredit = 279,
        sdoLedgerNone = 280,
        sdoLedgerBatchSI = 281,
        sdoLedgerBatchSC = 282,
        sdoLedgerBatchPI = 283,
        sdoLedgerBatchPC = 284,
        sdoLedgerAsset = 285,
        sdoLedgerContact = 286,
        sdoLedgerAdjustment = 287,
        sdoLedgerFinance = 288,
        sdoLedgerAssist = 289,
        sdoLedgerAccStatus = 290,
        sdoLedgerRemittance = 291,
        sdoLedgerPriceList = 292,
        sdoLedgerPrice = 293,
        sdoLedgerCompanyDelivery = 294,
        sdoLedgerSalesDelivery = 295,
        sdoLedgerPurchaseDelivery = 296,
    }


    [ComVisible(true)]
    [Guid("80CD9148-E59B-4151-8ECB-23A91887171E")]
    public enum sdoProgramType : int
    {
        /// <summary>
        /// Each value is a distinct power of two: 1, 2, 4, 8, 16, 64, 128 and 1024.
        /// </summary>
        sdoProgramFincon = 1,
        sdoProgramAccplus = 2,
        sdoProgramAccount = 4,
        sdoProgramBook = 8,
        sdoProgramInstant = 16,
        sdoProgramInstantplus = 64,
        sdoProgramClientMgr = 128,
        sdoProgramStartUp = 1024,
    }


    [ComVisible(true)]
    [Guid("98D8A8AC-2187-47FA-B653-6B6C3DAB4184")]
    public enum sdoReconcillationType : int
    {
        sdoNotApplicable = 0,
        sdoReconciled = 1,
        sdoUnReconciled = 0,
    }


    [ComVisible(true)]
    [Guid("FDD6E85B-8A23-4023-BA06-C76B4ED95C8B")]
    public enum sdoTransactionType : int
    {
        /// <summary>
        /// PostPurchaseInvoice writes sdoPI, which is 6, as a byte into the header TYPE field.
        /// </summary>
        sdoSI = 1,
        sdoSC = 2,
        sdoSR = 3,
        sdoSA = 4,
        sdoSD = 5,
        sdoPI = 6,
        sdoPC = 7,
        sdoPP = 8,
        sdoPA = 9,
        sdoPD = 10,
        sdoBP = 11,
        sdoBR = 12,
        sdoCP = 13,
        sdoCR = 14,
        sdoJD = 15,
        sdoJC = 16,
        sdoVP = 17,
        sdoVR = 18,
        sdoCC = 19,
        sdoCD = 20,
        sdoPAI = 21,
        sdoPAO = 22,
        sdoCO = 23,
        sdoSP = 24,
        sdoPR = 25,
    }

    [ComVisible(true)]
    [Guid("D8E535D6-2B9F-403A-8E48-D3D1164D11A8")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISDO
    {
        /// <summary>
        /// Tries a connection on a separate workspace and reports the result.
        /// </summary>
        [DispId(1)]
        Boolean TestConnection(string path, string username, string password, string unique);
        [DispId(2)]
        Boolean Connect(string path, string username, string password, string unique);
        [DispId(3)]
        void Disconnect();
        [DispId(4)]
        ISupplierData GetSupplier();
        [DispId(5)]
        ICustomerData GetCustomer();
        [DispId(6)]
        IInvoiceItemLineCollection GetInvoiceItemCollection();
        [DispId(7)]
        IInvoiceHeader GetInvoiceHeader();
        [DispId(8)]
        Boolean PostPurchaseInvoice(string accountRef, DateTime dueDate, string details, string invNo, double netAmt, double taxAmt, string nomCode, int taxCode, int deptCode);
        /// <summary>
        /// Ids 9 and 10 both name PostSalesInvoice; the second takes the ledger type and the first
        /// uses sdoLedgerInvoice.
        /// </summary>
        [DispId(9)]
        Boolean PostSalesInvoice();
        [DispId(10)]
        Boolean PostSalesInvoice(sdoLedgerTypes LedgerType);
    }


    ///////////////////////////////////////////////////////////////////////////
    //class SDO definition
    ///////////////////////////////////////////////////////////////////////////

    // SDO COM object definition
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid(SDO.SDOCLSID)]
    public class SDO : ISDO
    {
        /// <summary>
        /// The class's Guid attribute reads this constant. This class is COM-visible and creatable,
        /// unlike the objects it hands out.
        /// </summary>
        public const string SDOCLSID = "85DE7A79-46A7-4F21-B26B-C057726A1C36";

        /// <summary>
        /// Public so CustomerData and SupplierData can read them when they bind. Both stay null
        /// until Connect runs.
        /// </summary>
        public SageDataObject270.WorkSpace Workspace;
        public SageDataObject270.SDOEngine Engine;
        /// <summary>
        /// The staged sales invoice. After a successful post it is replaced with a new object, not
        /// cleared.
        /// </summary>
        InvoiceHeader invoiceHeader;
        InvoiceItemLineCollection invoiceItems;

        public SDO()
        {
            this.Workspace = null;
            this.Engine = null;
            this.invoiceHeader = new InvoiceHeader();
            this.invoiceItems = new InvoiceItemLineCollection();
        }

        public bool TestConnection(string path, string username, string password, string unique)
        {
            // Uses its own engine and workspace, so a test leaves the stored Workspace and Engine
            // unchanged.
            SageDataObject270.WorkSpace ws = new SageDataObject270.SDOEngine().Workspaces.Add("SDOv27 test");
            bool connected = ws.Connect(path, username, password, unique);
            // Disconnects only after a successful connect. The connect result is returned either
            // way.
            if (connected)
                ws.Disconnect();
            return connected;
        }

        public bool Connect(string path, string username, string password, string unique)
        {
            // Creates a new engine and workspace on each call, replacing the stored ones. The
            // workspace is stored even when Connect returns false.
            this.Engine = new SageDataObject270.SDOEngine();
            this.Workspace = this.Engine.Workspaces.Add("SDOv27");
            return this.Workspace.Connect(path, username, password, unique);
        }

        public void Disconnect()
        {
            if (this.Workspace == null)
                return;
            this.Workspace.Disconnect();
            // With the field cleared, later GetSupplier and GetCustomer calls return unbound
            // wrappers. Engine keeps its value.
            this.Workspace = null;
        }

        public ISupplierData GetSupplier()
        {
            // Without a workspace the wrapper is unbound, and all its methods return false, 0 or
            // null, or do nothing.
            if (this.Workspace == null)
                return new SupplierData();
            return new SupplierData(this);
        }

        public ICustomerData GetCustomer()
        {
            if (this.Workspace == null)
                return new CustomerData();
            return new CustomerData(this);
        }

        public IInvoiceItemLineCollection GetInvoiceItemCollection()
        {
            // Returns the same collection until a successful PostSalesInvoice replaces it, so
            // clients should fetch it again for each new invoice.
            return this.invoiceItems;
        }

        public IInvoiceHeader GetInvoiceHeader()
        {
            return this.invoiceHeader;
        }

        public bool PostPurchaseInvoice(string accountRef, DateTime dueDate, string details, string invNo, double netAmt, double taxAmt, string nomCode, int taxCode, int deptCode)
        {
            // Builds a purchase invoice with one split: header values plus one item carrying the
            // same net and tax amounts, then posts it with Update. It uses the workspace set by
            // Connect.
            dynamic transactionPost = this.Workspace.CreateObject("TransactionPost");
            SDOHelper.Write(transactionPost.Header, "ACCOUNT_REF", accountRef);
            // The posting date is today's date with no time part; dueDate comes from the caller.
            SDOHelper.Write(transactionPost.Header, "DATE", DateTime.Today);
            SDOHelper.Write(transactionPost.Header, "DUE_DATE", dueDate);
            SDOHelper.Write(transactionPost.Header, "INV_REF", invNo);
            SDOHelper.Write(transactionPost.Header, "DETAILS", details);
            SDOHelper.Write(transactionPost.Header, "NET_AMOUNT", netAmt);
            SDOHelper.Write(transactionPost.Header, "TAX_AMOUNT", taxAmt);
            SDOHelper.Write(transactionPost.Header, "TYPE", (byte)sdoTransactionType.sdoPI);

            dynamic split = transactionPost.Items.Add();
            SDOHelper.Write(split, "NOMINAL_CODE", nomCode);
            SDOHelper.Write(split, "DETAILS", details);
            SDOHelper.Write(split, "NET_AMOUNT", netAmt);
            SDOHelper.Write(split, "TAX_AMOUNT", taxAmt);
            // taxCode and deptCode are cast to short. In the default unchecked context, 40000
            // would become -25536.
            SDOHelper.Write(split, "TAX_CODE", (short)taxCode);
            SDOHelper.Write(split, "DEPT_NUMBER", (short)deptCode);
            // Returns the library's Update result as is. The staged sales invoice is not touched.
            return transactionPost.Update();
        }

        public bool PostSalesInvoice()
        {
            return this.PostSalesInvoice(sdoLedgerTypes.sdoLedgerInvoice);
        }

        // Posts the header and item lines got before, then starts a new invoice once they are posted
        public bool PostSalesInvoice(sdoLedgerTypes LedgerType)
        {
            dynamic invoicePost = this.Workspace.CreateObject("InvoicePost");
            // Type is set before any header or item values are written.
            invoicePost.Type = (int)LedgerType;
            // GetProperties on the interface lists only IInvoiceHeader's properties. Each value is
            // read from the stored header and written under the property's name, including unset
            // ones as null or default.
            foreach (PropertyInfo property in typeof(IInvoiceHeader).GetProperties())
                SDOHelper.Write(invoicePost.Header, property.Name, property.GetValue(this.invoiceHeader));
            // Lines are read from the internal list in insertion order, and each line becomes one
            // new library item.
            foreach (IInvoiceItemLine line in this.invoiceItems.lines)
            {
                dynamic item = invoicePost.Items.Add();
                foreach (PropertyInfo property in typeof(IInvoiceItemLine).GetProperties())
                    SDOHelper.Write(item, property.Name, property.GetValue(line));
            }
            // On failure the header and lines stay staged, so the client can change them and call
            // again.
            if (!invoicePost.Update())
                return false;
            // References a client kept from GetInvoiceHeader or GetInvoiceItemCollection still
            // point at the posted objects, which are no longer read.
            this.invoiceHeader = new InvoiceHeader();
            this.invoiceItems = new InvoiceItemLineCollection();
            return true;
        }
    }
}
