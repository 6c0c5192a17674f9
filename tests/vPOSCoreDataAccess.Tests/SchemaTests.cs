/*
 * Tests that CheckDBSchema builds or upgrades the SQLite schema and records the version reached,
 * using a connection that fails any non-query statement holding a chosen text. The first test
 * breaks the build on cOffers, then lets it finish and checks the tables, the view and the stored
 * version. The second hand-builds an older receipt table and marks the file as version 3. It then
 * checks that the upgrade stops at 4 while the rCancel column can't be added and reaches 5 once it
 * can.
 */
using System;
using System.Data;
using System.Linq;
using PioLibraryCore;
using Xunit;

namespace vPOSCoreDataAccess.Tests
{
    public class SchemaTests : TestDatabase
    {
        [Fact]
        public void CheckDBSchemaBuildsEveryTableAndTheViewAtVersion5()
        {
            // Whichever statement's text holds this fragment fails, so the build breaks partway
            // through.
            var failing = new FailingDataBase(Path) { Failing = "[cOffers] (" };
            using (var access = new BasicDataModelAccess(failing))
            {
                access.CheckDBSchema();
                // The failure must not escape CheckDBSchema, and it must leave the recorded
                // version at 0.
                Assert.Equal("0", access.DataBaseVersion);
                failing.Failing = null;
                // With the fault cleared, a second call on the same access must complete the
                // schema from the state the failed call left.
                access.CheckDBSchema();
            }
            // Ordinal sorting puts upper-case GenMarkV2 ahead of every lower-case c name, matching
            // the expected array's order.
            var names = Query("SELECT name FROM sqlite_master WHERE type IN ('table', 'view')").Select(n => (string)n).ToList();
            Assert.Equal(
                new[] { "GenMarkV2", "cItem", "cItemOptional", "cItemPoint", "cItems", "cOffers", "cOffersCombo", "cOffersComboSwap", "cOffersItem", "cOffersLevel", "cPointUse", "cReceipt", "cReceiptDetail", "cReceiptDetailSub", "cStore", "cStoreSafe", "cUnit", "cUnitMember", "cUseLimit" },
                names.OrderBy(n => n, System.StringComparer.Ordinal));
            // cItems is the one name in the list that must be a view, not a table.
            Assert.Equal("view", Query("SELECT type FROM sqlite_master WHERE name = 'cItems'").Single());
            // A fresh access on the file reads the version back, showing that 5 was stored in the
            // file.
            using var reopened = new BasicDataModelAccess(Path);
            Assert.Equal("5", reopened.DataBaseVersion);
        }

        [Fact]
        public void CheckDBSchemaUpgradesAVersion3ReceiptTableTo5()
        {
            // Only the statement that adds rCancel fails, so the upgrade steps before it can still
            // run.
            var db = new FailingDataBase(Path) { Failing = "ADD COLUMN rCancel" };
            // Cuts the current cReceipt create statement just before its rCheckout column and
            // closes it with the primary key, giving a table without rCheckout and the columns
            // after it.
            var oldReceipt = BasicDataModelAccess.CreateTableSQL.cReceipt.Substring(0, BasicDataModelAccess.CreateTableSQL.cReceipt.IndexOf("    [rCheckout]")) + "    PRIMARY KEY ([ReceiptId]));";
            // The inserted row shows what the added columns hold for rows that already existed.
            foreach (var sql in new[] { oldReceipt, "INSERT INTO cReceipt (ReceiptId, SUnitId, RUnitId, rDate, rNumber, rType, updater, updated) VALUES ('R1', 'S', 'R', '2024-01-01', '1', 1, 'u', '2024-01-01')" })
            {
                db.UpDateText = sql;
                db.ExecuteNonQuery();
            }
            using (var access = new BasicDataModelAccess(db))
            {
                // Marks the file as version 3 so that CheckDBSchema treats the hand-built table as
                // an older schema.
                access.UpgradeDataBaseVersion("3");
                access.CheckDBSchema();
                // The step that adds rCancel failed, so the recorded version stops at 4.
                Assert.Equal("4", access.DataBaseVersion);
                db.Failing = null;
                access.CheckDBSchema();
                Assert.Equal("5", access.DataBaseVersion);
            }
            // Skips the 22 columns kept from the cut; the rest must be the added columns, appended
            // in this order.
            Assert.Equal(new object[] { "rCheckout", "rCheckoutTime", "rMark", "rCancel" }, Query("SELECT name FROM pragma_table_info('cReceipt')").Skip(22));
            // The earlier row reads 0 in both rMark and rCancel.
            Assert.Equal(new object[] { "0 0" }, Query("SELECT rMark || ' ' || rCancel FROM cReceipt"));
        }

        /// <summary>The file's connection, where a statement holding Failing fails as on a locked or full file.</summary>
        private sealed class FailingDataBase : IDataBase
        {
            /// <summary>
            /// Every member except ExecuteNonQuery passes straight through to this connection.
            /// </summary>
            private readonly TSQLite32 inner;
            public string Failing;

            public FailingDataBase(string path)
            {
                inner = new TSQLite32(path);
            }

            public string SelectText { get => inner.SelectText; set => inner.SelectText = value; }
            public string UpDateText { get => inner.UpDateText; set => inner.UpDateText = value; }
            public void SetParameter(string name, DbType type, object value) => inner.SetParameter(name, type, value);
            public object ExecuteScalar() => inner.ExecuteScalar();
            public IDataReader ExecuteReader() => inner.ExecuteReader();
            /// <summary>
            /// Only non-query statements are checked, so reads never fail; the message imitates a
            /// locked file.
            /// </summary>
            public int ExecuteNonQuery() => Failing != null && UpDateText.Contains(Failing) ? throw new InvalidOperationException("database is locked") : inner.ExecuteNonQuery();
            public bool BeginTransaction() => inner.BeginTransaction();
            public void Commit() => inner.Commit();
            public void Rollback() => inner.Rollback();
            public void Dispose() => inner.Dispose();
        }
    }
}
