/*
 * Exercises the table-access classes against a schema built by CheckDBSchema, and every call takes
 * the model's open connection. Rows of cStore and cItemPoint are inserted, read by a key built
 * from TStint conditions, updated and deleted. The boolean results show which operations matched a
 * row.
 */
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.DataAccessLayer.Schema;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using Xunit;

namespace vPOSCoreDataAccess.Tests
{
    public class TableAccessTests : TestDatabase
    {
        [Fact]
        public void StoreAndItemPointRowsAreInsertedReadUpdatedAndDeleted()
        {
            using var model = new BasicDataModelAccess(Path);
            model.CheckDBSchema();
            // Both access objects run on this connection, which the model owns.
            var db = model.DBBase;

            using var stores = new cStoreDataAccess<TcStore>();
            // The key needs both UnitId and ItemId, so it matches only row A, while row B shares
            // the UnitId.
            var key = new TStint<cStoreField>();
            key.AddStint(cStoreField.UnitId, "U1");
            key.AddStint(cStoreField.ItemId, "A");
            Assert.True(stores.InserObject(new TcStore { UnitId = "U1", ItemId = "A", SerialNum = "S1", Quantity = 3 }, db));
            // This second row must survive A's deletion, for the count at the end.
            Assert.True(stores.InserObject(new TcStore { UnitId = "U1", ItemId = "B", SerialNum = "S1", Quantity = 4 }, db));
            Assert.Equal(3, stores.GetObject(key, db).Quantity);
            Assert.True(stores.UpdateObject(new TcStore { UnitId = "U1", ItemId = "A", SerialNum = "S1", Quantity = 8, sPosition = "shelf" }, db));
            Assert.Equal("shelf", stores.GetObject(key, db).sPosition);
            // No row has UnitId U9, so the update reports false.
            Assert.False(stores.UpdateObject(new TcStore { UnitId = "U9", ItemId = "A", SerialNum = "S1", Quantity = 1 }, db));
            Assert.True(stores.DeleteObject(key, db));
            Assert.Null(stores.GetObject(key, db));
            // An empty TStint selects every row, and only B remains once A is deleted.
            Assert.Single(stores.GetObjects(new TStint<cStoreField>(), db));

            using var points = new cItemPointDataAccess<TcItemPoint>();
            var pointKey = new TStint<cItemPointField>();
            pointKey.AddStint(cItemPointField.ItemId, "A");
            Assert.True(points.InserObject(new TcItemPoint { ItemId = "A", PointId = "P1", PointSpent = 10, PointVal = 1 }, db));
            // The ItemId and PointId repeat the row already stored, so the insert reports false
            // rather than throwing.
            Assert.False(points.InserObject(new TcItemPoint { ItemId = "A", PointId = "P1", PointSpent = 20, PointVal = 2 }, db));
            Assert.True(points.UpdateObject(new TcItemPoint { ItemId = "A", PointId = "P1", PointSpent = 20, PointVal = 2 }, db));
            Assert.Equal(20, points.GetObject(pointKey, db).PointSpent);
            Assert.True(points.DeleteObject(pointKey, db));
            // CheckObject reports whether any row matches the key, which is false once that row is
            // deleted.
            Assert.False(points.CheckObject(pointKey, db));
        }
    }
}
