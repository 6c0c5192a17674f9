/*
 * Checks the product, unit, member and offer tables of DataModelAccess. Data is written through
 * the model's update methods and read back either through its getters or through raw SQL via the
 * base class's Query. Rows are built with the Item, Unit and Member helpers, so only the fields a
 * case is about differ between them. Integers come back from raw queries as long, and unset price
 * columns come back as DBNull.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using Xunit;

namespace vPOSCoreDataAccess.Tests
{
    public class DataModelAccessTests : TestDatabase
    {
        private readonly DataModelAccess access;

        public DataModelAccessTests()
        {
            // xUnit builds a new instance for each test, so every test opens its own model on the
            // base class's Path and brings the schema up before writing.
            access = new DataModelAccess(Path);
            access.CheckDBSchema();
        }

        public override void Dispose()
        {
            // The model goes first so that its connection is closed before the base class's own
            // cleanup runs.
            access.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// OrgId defaults to the item's own id, so rows share an OrgId only when a test passes one.
        /// iNumber becomes "N-" plus the id, which keeps keyword searches for "tea" from matching
        /// it.
        /// </summary>
        internal static TcItem Item(string id, string name, DateTime updated, string parentId = "", string orgId = null)
        {
            return new TcItem
            {
                ItemId = id, OrgId = orgId ?? id, ParentId = parentId, iNumber = "N-" + id, iName = name,
                iSort = 1, iPriceBase = 5, iPrice = 10, iPrice2 = 9, iSPQ = 1, iType = 1, updater = "test", updated = updated
            };
        }

        private static TcUnit Unit(string id, string name)
        {
            return new TcUnit { UnitId = id, uName = name, uType = 1, uSort = 1, creater = "test", created = DateTime.Now, updater = "test", updated = DateTime.Now };
        }

        private static TcUnitMember Member(string id, string name, int sort, string sysMemo = "m")
        {
            // Every member sits in unit U1. sysMemo defaults to "m", and sort sets the order in
            // which UnitMembers returns them.
            return new TcUnitMember { UnitMemberId = id, UnitId = "U1", umName = name, umTel = "1", umSort = sort, sysMemo = sysMemo, updater = "test", updated = DateTime.Now };
        }

        [Fact]
        public void GetTableLastUpdatedGivesTheNewestValueOrTheDefault()
        {
            var newest = new DateTime(2024, 5, 3, 10, 0, 0);
            access.UpdatecItem(new Collection<TcItem> { Item("A", "a", newest), Item("B", "b", newest.AddDays(-1)) });
            // A is a day newer than B, so the largest updated value is A's. cUnit has no rows at
            // this point, so the call yields the fallback it was given.
            Assert.Equal(newest, access.GetTableLastUpdated("cItem", "updated", DateTime.MinValue));
            var fallback = new DateTime(2000, 1, 1);
            Assert.Equal(fallback, access.GetTableLastUpdated("cUnit", "updated", fallback));
        }

        [Fact]
        public void UpdatecItemInsertsNewProductsAndUpdatesAKnownOneInPlace()
        {
            access.UpdatecItem(new Collection<TcItem> { Item("A", "Tea", DateTime.Now), Item("B", "Coffee", DateTime.Now) });
            // The same ItemId is saved a second time, so the row is rewritten rather than added:
            // two rows remain, with A renamed.
            access.UpdatecItem(new Collection<TcItem> { Item("A", "Green tea", DateTime.Now) });
            Assert.Equal(new object[] { "Green tea", "Coffee" }, Query("SELECT iName FROM cItem ORDER BY ItemId"));
        }

        [Fact]
        public void UpdatecUnitInsertsNewUnitsAndUpdatesAKnownOneInPlace()
        {
            access.UpdatecUnit(new Collection<TcUnit> { Unit("U1", "Shop"), Unit("U2", "Store") });
            access.UpdatecUnit(new Collection<TcUnit> { Unit("U1", "Main shop") });
            Assert.Equal(new object[] { "Main shop", "Store" }, Query("SELECT uName FROM cUnit ORDER BY UnitId"));
        }

        [Fact]
        public void UpdatecUnitMemberInsertsNewMembersAndUpdatesAKnownOneInPlace()
        {
            access.UpdatecUnitMember(new Collection<TcUnitMember> { Member("M1", "Ann", 1), Member("M2", "Bob", 2) });
            access.UpdatecUnitMember(new Collection<TcUnitMember> { Member("M1", "Anna", 1) });
            Assert.Equal(new object[] { "Anna", "Bob" }, Query("SELECT umName FROM cUnitMember ORDER BY UnitMemberId"));
        }

        [Fact]
        public void UpdatecOffersStoresEveryChildAndReplacesThemOnASecondSave()
        {
            var offer = new TcOffers
            {
                OffersId = "O1", oClass = 1, oType = 1, oStart = DateTime.Today, oExp = DateTime.Today.AddDays(7), updater = "test", updated = DateTime.Now,
                OffersItem = new Collection<TcOffersItem> { new TcOffersItem { OffersId = "O1", ItemId = "A" }, new TcOffersItem { OffersId = "O1", ItemId = "B" } },
                OffersCombo = new Collection<TcOffersCombo> { new TcOffersCombo { OffersId = "O1", ItemId = "A" }, new TcOffersCombo { OffersId = "O1", ItemId = "B" } },
                OffersLevel = new Collection<TcOffersLevel> { new TcOffersLevel { OffersId = "O1", Level = 1, OffersVal = 9, ItemId = "A" }, new TcOffersLevel { OffersId = "O1", Level = 2, OffersVal = 8, ItemId = "A" } },
                OffersComboSwap = new Collection<TcOffersComboSwap> { new TcOffersComboSwap { OffersId = "O1", ItemId = "A", SwapId = "C" }, new TcOffersComboSwap { OffersId = "O1", ItemId = "A", SwapId = "D" } },
            };
            access.UpdatecOffers(new Collection<TcOffers> { offer });
            foreach (var table in new[] { "cOffersItem", "cOffersCombo", "cOffersLevel", "cOffersComboSwap" })
            {
                // SQLite's count(*) is an integer and comes back as long, hence 2L.
                Assert.Equal(2L, Query($"SELECT count(*) FROM {table} WHERE OffersId = 'O1'").Single());
            }

            offer.OffersItem.RemoveAt(1);
            // Saving again after dropping one item must leave only the current children. The old
            // child rows are replaced, not kept beside the new ones, and the header stays a single
            // row.
            access.UpdatecOffers(new Collection<TcOffers> { offer });
            Assert.Equal(new object[] { "A" }, Query("SELECT ItemId FROM cOffersItem"));
            Assert.Equal(1L, Query("SELECT count(*) FROM cOffers").Single());
        }

        [Fact]
        public void UpdatecOffersSavesTheHeaderOfAnOfferWithoutChildLists()
        {
            // None of the child collections are given here, and only the header row is expected.
            access.UpdatecOffers(new Collection<TcOffers> { new TcOffers { OffersId = "O2", oClass = 1, oType = 2, oStart = DateTime.Today, oExp = DateTime.Today, updater = "test", updated = DateTime.Now } });
            Assert.Equal(new object[] { 2L }, Query("SELECT oType FROM cOffers WHERE OffersId = 'O2'"));
        }

        [Fact]
        public void GetItemByIdFillsTheParentChainAndSeesOnlyTheNewestRowOfAnOrgId()
        {
            var now = DateTime.Now;
            access.UpdatecItem(new Collection<TcItem>
            {
                Item("ROOT", "Drinks", now), Item("MID", "Tea", now, "ROOT"), Item("LEAF", "Green tea", now, "MID"),
                Item("OLD", "Old name", now.AddDays(-1), orgId: "ORG"), Item("NEW", "New name", now, orgId: "ORG"),
            });
            // LEAF's chain is MID, then ROOT. ROOT's empty ParentId ends the chain, so the third
            // level is null.
            var leaf = access.GetItem("LEAF");
            Assert.Equal("Tea", leaf.ParentItems.iName);
            Assert.Equal("Drinks", leaf.ParentItems.ParentItems.iName);
            Assert.Null(leaf.ParentItems.ParentItems.ParentItems);
            // OLD and NEW share OrgId ORG, and NEW is a day newer, so looking up OLD by its own id
            // finds nothing.
            Assert.Null(access.GetItem("OLD"));
            Assert.Equal("New name", access.GetItem("NEW").iName);
            Assert.Null(access.GetItem("NONE"));
        }

        [Fact]
        public void GetItemByQueryMatchesNumberOrNamesOfLiveType1ProductsUpToTheCount()
        {
            var now = DateTime.Now;
            var byNumber = Item("A", "Milk", now); byNumber.iNumber = "TEA-1";
            var byName2 = Item("B", "Latte", now); byName2.iName2 = "milk tea";
            var deleted = Item("C", "Black tea", now); deleted.iDel = true;
            var otherType = Item("D", "Tea set", now); otherType.iType = 2;
            access.UpdatecItem(new Collection<TcItem> { byNumber, byName2, deleted, otherType, Item("E", "Green tea", now), Item("F", "Juice", now) });

            // "tea" matches A by iNumber TEA-1, B by iName2 and E by iName, regardless of case. C
            // is marked deleted, D has iType 2 and F contains no "tea", so all three are left out.
            Assert.Equal(new[] { "A", "B", "E" }, access.GetItem("tea", 10).Select(i => i.ItemId).OrderBy(i => i));
            // The count caps the result, giving two of the three matches.
            Assert.Equal(2, access.GetItem("tea", 2).Count);
        }

        [Fact]
        public void UnitMembersGivesTheExactSysMemoInSortOrder()
        {
            access.UpdatecUnitMember(new Collection<TcUnitMember> { Member("M1", "Cid", 3, "vip"), Member("M2", "Ann", 1, "vip"), Member("M3", "Bob", 2, "vip2") });
            // Only an exact sysMemo of vip counts, so Bob with vip2 is left out. Ann (sort 1)
            // comes before Cid (sort 3), even though Cid was saved first.
            Assert.Equal(new[] { "Ann", "Cid" }, access.UnitMembers("vip").Select(m => m.umName));
        }

        [Fact]
        public void ProductPriceTiersWithoutAValueAreStoredAsNullAndReadAsZero()
        {
            var plain = Item("A", "Tea", DateTime.Now);
            var tiered = Item("B", "Coffee", DateTime.Now);
            tiered.iPrice3 = 12.5;
            access.UpdatecItem(new Collection<TcItem> { plain, tiered });

            // The four UNION ALL parts read iPrice3 to iPrice6 of A in turn. Each is NULL because
            // the helper never sets them.
            Assert.Equal(new object[] { DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value }, Query("SELECT iPrice3 FROM cItem WHERE ItemId = 'A' UNION ALL SELECT iPrice4 FROM cItem WHERE ItemId = 'A' UNION ALL SELECT iPrice5 FROM cItem WHERE ItemId = 'A' UNION ALL SELECT iPrice6 FROM cItem WHERE ItemId = 'A'"));
            var read = access.GetItem("A");
            // Read through the model, the NULLs become 0, while B's 12.5 survives the round trip.
            Assert.Equal(new double[] { 0, 0, 0, 0 }, new[] { read.iPrice3, read.iPrice4, read.iPrice5, read.iPrice6 });
            Assert.Equal(12.5, access.GetItem("B").iPrice3);
        }
    }
}
