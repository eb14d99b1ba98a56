/*
 * Checks that customers and suppliers on one connection are kept as separate account lists. A
 * supplier ACME001 cannot be found as a customer. Adding a customer with the same reference leaves
 * the supplier's name and count unchanged.
 */
using SDOv27;
using Xunit;

namespace SDOv27.Tests
{
    public class CustomerTests
    {
        [Fact]
        public void CustomerRecordsAreKeptApartFromSuppliers()
        {
            ISDO sdo = SupplierTests.Connected();
            // A new, never-connected SDO reports zero customers rather than failing.
            Assert.Equal(0, new SDO().GetCustomer().Count());
            ISupplierData supplier = sdo.GetSupplier();
            SupplierTests.Add(supplier, "ACME001", "Acme supplies");

            ICustomerData customer = sdo.GetCustomer();
            Assert.False(customer.Find("ACME001", false));
            Assert.True(customer.AddNew());
            customer.SetField("ACCOUNT_REF", "ACME001");
            customer.SetField("NAME", "Acme buys");
            Assert.True(customer.Update());
            Assert.Equal(1, customer.Count());

            // A second customer object from the same connection sees the account added through the
            // first.
            ICustomerData found = sdo.GetCustomer();
            Assert.True(found.Find("ACME", true));
            Assert.Equal("Acme buys", found.GetField("NAME"));
            Assert.True(supplier.Find("ACME001", false));
            Assert.Equal("Acme supplies", supplier.GetField("NAME"));
            Assert.Equal(1, supplier.Count());
        }
    }
}
