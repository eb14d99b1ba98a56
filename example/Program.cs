/*
 * A console walk-through of the wrapper's API. It connects to the folder named by the first
 * argument, or to a new temporary folder. It then adds, finds, edits and removes suppliers, and
 * posts a purchase invoice against one of them. Next it adds customers, builds a sales invoice
 * from a header and two item lines, and posts it. Each balance is printed after its posting. Every
 * record change follows the same order: AddNew or Edit, then SetField, then Update.
 */
using System;
using System.IO;
using SDOv27;

namespace SDOv27.Example
{
    // Connects to company data as a COM client does: to the folder given, or else to a new temporary folder
    public static class Program
    {
        public static void Main(string[] args)
        {
            // With no argument a brand-new empty folder under the temp path is used, so the counts
            // and balances printed below start from no accounts.
            string path = args.Length > 0 ? args[0] : Directory.CreateTempSubdirectory().FullName;
            ISDO sdo = new SDO();
            // Every later call needs a connection, so the demo stops here when Connect answers
            // false.
            if (!sdo.Connect(path, "manager", "", "SDOv27.Example"))
            {
                Console.WriteLine("Cannot connect to " + path);
                return;
            }

            ISupplierData supplier = sdo.GetSupplier();
            foreach (string[] account in new string[][] { new string[] { "ACME001", "Acme Ltd" }, new string[] { "BOLT001", "Bolt Supplies" } })
            {
                // Only Update stores the fields set since AddNew; skipping it would leave the
                // account unsaved.
                supplier.AddNew();
                supplier.SetField("ACCOUNT_REF", account[0]);
                supplier.SetField("NAME", account[1]);
                supplier.Update();
            }
            if (supplier.Find("ACME001", false))
                Console.WriteLine("Found supplier ACME001: " + supplier.GetField("NAME"));
            // With true the reference is matched as a prefix, so "BOLT" finds BOLT001; with false,
            // as at 29, it must match whole.
            if (supplier.Find("BOLT", true))
                Console.WriteLine("Found supplier BOLT...: " + supplier.GetField("NAME"));
            // Edit works on whichever record the last Find left current, here BOLT001.
            supplier.Edit();
            supplier.SetField("NAME", "Bolt Supplies plc");
            supplier.Update();
            // Find moves back to ACME001 so that Remove deletes it; on a fresh folder Count then
            // prints 1.
            supplier.Find("ACME001", false);
            supplier.Remove();
            Console.WriteLine("Suppliers: " + supplier.Count());

            // The supplier balance rises by net plus tax, 100 + 20 = 120 here, as
            // PurchaseInvoiceTests checks for its own amounts.
            sdo.PostPurchaseInvoice("BOLT001", DateTime.Today.AddDays(30), "Bolts", "PI-1001", 100.0, 20.0, "5000", 1, 0);
            supplier.Find("BOLT001", false);
            Console.WriteLine("Balance of supplier BOLT001 after its invoice: " + supplier.GetField("BALANCE"));

            ICustomerData customer = sdo.GetCustomer();
            foreach (string[] account in new string[][] { new string[] { "CART001", "Carter & Sons" }, new string[] { "DALE001", "Dale Stores" } })
            {
                customer.AddNew();
                customer.SetField("ACCOUNT_REF", account[0]);
                customer.SetField("NAME", account[1]);
                customer.Update();
                Console.WriteLine("Added customer " + account[0] + ": " + account[1]);
            }
            if (customer.Find("DALE", true))
                Console.WriteLine("Found customer DALE...: " + customer.GetField("NAME"));

            // The header and the item collection are both taken from sdo and filled before
            // PostSalesInvoice, which posts them together.
            sdo.GetInvoiceHeader().ACCOUNT_REF = "DALE001";
            sdo.GetInvoiceHeader().INVOICE_DATE = DateTime.Today;
            IInvoiceItemLineCollection items = sdo.GetInvoiceItemCollection();
            foreach (double net in new double[] { 40.0, 60.0 })
            {
                IInvoiceItemLine line = items.Add();
                line.DESCRIPTION = "Goods";
                line.NOMINAL_CODE = "4000";
                line.NET_AMOUNT = net;
                // Tax is 20% of net, so DALE001's balance grows by 48 + 72 = 120.
                line.TAX_AMOUNT = net * 0.2;
            }
            sdo.PostSalesInvoice();
            customer.Find("DALE001", false);
            Console.WriteLine("Balance of customer DALE001 after its invoice: " + customer.GetField("BALANCE"));

            sdo.Disconnect();
            // This runs after Disconnect and names a subfolder that does not exist, which the
            // tests expect to answer false.
            Console.WriteLine("TestConnection to a missing folder: " + sdo.TestConnection(Path.Combine(path, "missing"), "manager", "", ""));
        }
    }
}
