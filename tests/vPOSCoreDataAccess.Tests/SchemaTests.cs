using System.Linq;
using Xunit;

namespace vPOSCoreDataAccess.Tests
{
    public class SchemaTests : TestDatabase
    {
        [Fact]
        public void CheckDBSchemaBuildsEveryTableAndTheViewAtVersion5()
        {
            using (var access = new BasicDataModelAccess(Path))
            {
                access.CheckDBSchema();
            }
            var names = Query("SELECT name FROM sqlite_master WHERE type IN ('table', 'view')").Select(n => (string)n).ToList();
            Assert.Equal(
                new[] { "GenMarkV2", "cItem", "cItemOptional", "cItemPoint", "cItems", "cOffers", "cOffersCombo", "cOffersComboSwap", "cOffersItem", "cOffersLevel", "cPointUse", "cReceipt", "cReceiptDetail", "cReceiptDetailSub", "cStore", "cStoreSafe", "cUnit", "cUnitMember", "cUseLimit" },
                names.OrderBy(n => n, System.StringComparer.Ordinal));
            Assert.Equal("view", Query("SELECT type FROM sqlite_master WHERE name = 'cItems'").Single());
            using var reopened = new BasicDataModelAccess(Path);
            Assert.Equal("5", reopened.DataBaseVersion);
        }
    }
}
