/*
 * Posts sales invoices and credits through the connection's shared header and item collection, and
 * checks the customer balance after each one. Also checks how the item collection indexes its
 * lines.
 */
using System;
using SDOv27;
using Xunit;

namespace SDOv27.Tests
{
    public class SalesInvoiceTests
    {
        /// <summary>
        /// Each call appends one line to the collection from GetInvoiceItemCollection, so lines
        /// pile up until the next post.
        /// </summary>
        static void AddLine(ISDO sdo, double net, double tax)
        {
            IInvoiceItemLine line = sdo.GetInvoiceItemCollection().Add();
            line.NOMINAL_CODE = "4000";
            line.NET_AMOUNT = net;
            line.TAX_AMOUNT = tax;
        }

        [Fact]
        public void SalesInvoicesRaiseAndCreditsLowerTheCustomerBalance()
        {
            ISDO sdo = SupplierTests.Connected();
            ICustomerData customer = sdo.GetCustomer();
            Assert.True(customer.AddNew());
            customer.SetField("ACCOUNT_REF", "CART001");
            Assert.True(customer.Update());

            // The first invoice has two lines: 120 + 60 = 180.
            sdo.GetInvoiceHeader().ACCOUNT_REF = "CART001";
            AddLine(sdo, 100.0, 20.0);
            AddLine(sdo, 50.0, 10.0);
            Assert.True(sdo.PostSalesInvoice());
            Assert.True(customer.Find("CART001", false));
            Assert.Equal(180.0, (double)customer.GetField("BALANCE"), 6);

            // The credit has one 36 line, so 180 − 36 = 144. This holds only if the two earlier
            // lines are not posted again with it.
            sdo.GetInvoiceHeader().ACCOUNT_REF = "CART001";
            AddLine(sdo, 30.0, 6.0);
            Assert.True(sdo.PostSalesInvoice(sdoLedgerTypes.sdoLedgerCredit));
            Assert.True(customer.Find("CART001", false));
            Assert.Equal(144.0, (double)customer.GetField("BALANCE"), 6);

            // An unknown account reference makes the post answer false.
            sdo.GetInvoiceHeader().ACCOUNT_REF = "NOBODY";
            AddLine(sdo, 30.0, 6.0);
            Assert.False(sdo.PostSalesInvoice());
        }

        [Fact]
        public void ItemLinesAreAddedReadAndRemovedByTheSameIndex()
        {
            IInvoiceItemLineCollection items = new SDO().GetInvoiceItemCollection();
            IInvoiceItemLine first = items.Add();
            IInvoiceItemLine second = items.Add();
            Assert.Same(first, items.Item(0));
            Assert.Same(second, items.Item(1));
            // Removing index 0 shifts the second line down to 0, so index 1 then throws.
            items.Remove(0);
            Assert.Same(second, items.Item(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => items.Item(1));
        }
    }
}
