/*
 * Posts two purchase invoices to one supplier and checks that its balance is their summed net and
 * tax. A post to an unknown account must answer false.
 */
using System;
using SDOv27;
using Xunit;

namespace SDOv27.Tests
{
    public class PurchaseInvoiceTests
    {
        [Fact]
        public void PurchaseInvoicesRaiseTheSupplierBalance()
        {
            ISDO sdo = SupplierTests.Connected();
            ISupplierData supplier = sdo.GetSupplier();
            SupplierTests.Add(supplier, "ACME001", "Acme Ltd");

            Assert.True(sdo.PostPurchaseInvoice("ACME001", DateTime.Today.AddDays(30), "Bolts", "PI-1", 100.0, 20.0, "5000", 1, 0));
            Assert.True(sdo.PostPurchaseInvoice("ACME001", DateTime.Today.AddDays(30), "Nuts", "PI-2", 50.5, 10.1, "5000", 1, 0));
            Assert.False(sdo.PostPurchaseInvoice("NOBODY", DateTime.Today.AddDays(30), "Nuts", "PI-3", 50.0, 10.0, "5000", 1, 0));

            Assert.True(supplier.Find("ACME001", false));
            // The expected balance is 100 + 20 + 50.5 + 10.1 = 180.6, compared to six places
            // because double sums are not exact.
            Assert.Equal(180.6, (double)supplier.GetField("BALANCE"), 6);
        }
    }
}
