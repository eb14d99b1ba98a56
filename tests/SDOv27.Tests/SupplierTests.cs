/*
 * Supplier tests, with two helpers that the other test classes share. Connected opens a new empty
 * temp folder on every call, so tests do not see each other's accounts. Add writes one account and
 * asserts that AddNew and Update succeed. The tests cover the record round trip, TestConnection,
 * and the answers given without a connection.
 */
using System.IO;
using SDOv27;
using Xunit;

namespace SDOv27.Tests
{
    public class SupplierTests
    {
        internal static ISDO Connected()
        {
            ISDO sdo = new SDO();
            Assert.True(sdo.Connect(Directory.CreateTempSubdirectory().FullName, "manager", "", "SDOv27.Tests"));
            return sdo;
        }

        /// <summary>
        /// NAME is set with SetFieldAsString here, while ACCOUNT_REF uses SetField.
        /// </summary>
        internal static void Add(ISupplierData supplier, string accountRef, string name)
        {
            Assert.True(supplier.AddNew());
            supplier.SetField("ACCOUNT_REF", accountRef);
            supplier.SetFieldAsString("NAME", name);
            Assert.True(supplier.Update());
        }

        [Fact]
        public void SupplierRecordsAreAddedFoundEditedAndRemoved()
        {
            ISDO sdo = Connected();
            ISupplierData supplier = sdo.GetSupplier();
            Add(supplier, "ACME001", "Acme Ltd");
            Add(supplier, "BOLT001", "Bolt Supplies");
            Assert.Equal(2, supplier.Count());

            Assert.True(supplier.Find("ACME001", false));
            // Field names match regardless of case: "name" reads the NAME field.
            Assert.Equal("Acme Ltd", supplier.GetField("name"));
            // An exact Find on a prefix fails; only the partial Find below matches BOLT001.
            Assert.False(supplier.Find("BOLT", false));
            Assert.True(supplier.Find("BOLT", true));
            Assert.Equal("Bolt Supplies", supplier.GetField("NAME"));

            Assert.True(supplier.Edit());
            supplier.SetField("NAME", "Bolt Supplies plc");
            Assert.True(supplier.Update());
            Assert.True(supplier.Edit());
            supplier.SetField("NAME", "Dropped");
            // CancelUpdate drops the pending "Dropped" name. The separate record object below
            // proves the stored name is still the edited one.
            Assert.True(supplier.CancelUpdate());
            ISupplierData other = sdo.GetSupplier();
            Assert.True(other.Find("BOLT001", false));
            Assert.Equal("Bolt Supplies plc", other.GetField("NAME"));

            Assert.True(supplier.MoveFirst());
            // Stepping before the first record answers false and leaves the record at BOF;
            // stepping past the last does the same at EOF.
            Assert.False(supplier.MovePrev());
            Assert.True(supplier.IsBOF());
            Assert.True(supplier.MoveLast());
            Assert.False(supplier.MoveNext());
            Assert.True(supplier.IsEOF());
            // Move counts from 1, so Move(1) is the first record added, ACME001.
            supplier.Move(1);
            Assert.Equal("ACME001", supplier.GetField("ACCOUNT_REF"));

            Assert.True(supplier.CanRemove());
            // Remove deletes the current record, ACME001, leaving BOLT001 alone.
            Assert.True(supplier.Remove());
            Assert.Equal(1, supplier.Count());
            Assert.False(supplier.Find("ACME001", false));
            sdo.Disconnect();
        }

        [Fact]
        public void TestConnectionAnswersForTheFolderAndLeavesTheConnectionAsItWas()
        {
            ISDO sdo = new SDO();
            Assert.True(sdo.TestConnection(Directory.CreateTempSubdirectory().FullName, "manager", "", ""));
            Assert.False(sdo.TestConnection(Path.Combine(Path.GetTempPath(), "no such company folder"), "manager", "", ""));
            // TestConnection does not connect, so the supplier object still cannot AddNew.
            Assert.False(sdo.GetSupplier().AddNew());

            sdo = Connected();
            // A failed TestConnection leaves an existing connection in place, as the successful
            // AddNew shows.
            Assert.False(sdo.TestConnection(Path.Combine(Path.GetTempPath(), "no such company folder"), "manager", "", ""));
            Assert.True(sdo.GetSupplier().AddNew());
            Assert.False(sdo.Connect(Path.Combine(Path.GetTempPath(), "no such company folder"), "manager", "", ""));
        }

        [Fact]
        public void SupplierCallsWithoutAConnectionAnswerFalseZeroAndNull()
        {
            // A disconnected SDO and a never-connected one must behave alike. Calls answer false,
            // 0 or null, and SetField is dropped, so GetField gives null.
            ISDO sdo = Connected();
            sdo.Disconnect();
            foreach (ISupplierData supplier in new ISupplierData[] { new SDO().GetSupplier(), sdo.GetSupplier() })
            {
                Assert.False(supplier.MoveFirst());
                Assert.False(supplier.Find("ACME001", true));
                Assert.False(supplier.AddNew());
                Assert.False(supplier.Update());
                Assert.Equal(0, supplier.Count());
                supplier.SetField("NAME", "Acme Ltd");
                Assert.Null(supplier.GetField("NAME"));
            }
        }
    }
}
