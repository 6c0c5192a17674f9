/*
 * Checks that OrderDataModelAccess saves a receipt with its day mark, details and optional
 * sub-rows, and that a failing detail undoes the whole order. It also checks how day marks are
 * read and cleaned, and the totals TcReceipt.Calculate sets. Orders come from the Order helper
 * with a fixed rDate whose mark date is 20240503.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using Xunit;

namespace vPOSCoreDataAccess.Tests
{
    public class OrderDataModelAccessTests : TestDatabase
    {
        private readonly OrderDataModelAccess access;

        public OrderDataModelAccessTests()
        {
            access = new OrderDataModelAccess(Path);
            access.CheckDBSchema();
        }

        public override void Dispose()
        {
            access.Dispose();
            base.Dispose();
        }

        private static TcReceiptDetail Detail(string id, string itemId, double price, double quantity, params double[] optionalBasePrices)
        {
            return new TcReceiptDetail
            {
                ReceiptDetailId = id, ReceiptId = "R1", ItemId = itemId, rdSort = 0, rdPrice = price, rdQuantity = quantity, rdStock = 0, rdRest = 0,
                Optionals = new Collection<TcItems>(optionalBasePrices.Select((p, i) => new TcItems { ItemId = $"{itemId}-opt{i}", iPriceBase = p }).ToList()),
            };
        }

        private static TcReceipt Order(int mark, params TcReceiptDetail[] details)
        {
            var order = new TcReceipt { ReceiptId = "R1", SUnitId = "S", RUnitId = "R", rDate = new DateTime(2024, 5, 3, 12, 0, 0), rNumber = "1", rType = 1, rMark = mark, updater = "test", updated = DateTime.Now };
            foreach (var detail in details)
            {
                order.Details.Add(detail);
            }
            // Calculate runs here so that every order reaches CalculateOrder with its totals
            // already set.
            order.Calculate();
            return order;
        }

        [Fact]
        public void CalculateOrderStoresTheReceiptMarkDetailsAndOptionals()
        {
            Assert.True(access.CalculateOrder(Order(7, Detail("D1", "A", 10, 3, 1.5, 2, 2.5), Detail("D2", "B", 5.5, 2))));

            // D1 is 10 × 3 = 30 and D2 is 5.5 × 2 = 11, giving 41. D1's optional base prices add
            // nothing to the amount.
            Assert.Equal(new object[] { 41.0 }, Query("SELECT rAmount FROM cReceipt WHERE ReceiptId = 'R1'"));
            Assert.Equal(new object[] { 7L }, Query("SELECT MarkNumber FROM GenMarkV2 WHERE MarkDate = 20240503"));
            Assert.Equal(new object[] { "D1", "D2" }, Query("SELECT ReceiptDetailId FROM cReceiptDetail ORDER BY ReceiptDetailId"));
            // Each optional is stored as one sub-row, sorted by position, with quantity 1 and its
            // base price as rdPrice.
            Assert.Equal(new object[] { "0 1.0 1.5", "1 1.0 2.0", "2 1.0 2.5" }, Query("SELECT rdSort || ' ' || rdQuantity || ' ' || rdPrice FROM cReceiptDetailSub WHERE ReceiptDetailId = 'D1' ORDER BY rdSort"));
        }

        [Fact]
        public void CalculateOrderKeepsNothingWhenADetailFails()
        {
            // Both details use id D1, so the second one fails. The call returns false and all four
            // tables stay empty, so the receipt, the mark and the first detail are undone too.
            Assert.False(access.CalculateOrder(Order(1, Detail("D1", "A", 10, 1, 1), Detail("D1", "B", 5, 1))));
            foreach (var table in new[] { "cReceipt", "GenMarkV2", "cReceiptDetail", "cReceiptDetailSub" })
            {
                Assert.Equal(0L, Query($"SELECT count(*) FROM {table}").Single());
            }
        }

        [Fact]
        public void GetCurrentOrderMarkGivesTheDaysHighestMarkOrZero()
        {
            var order = Order(4, Detail("D1", "A", 1, 1));
            access.CalculateOrder(order);
            // The same object is reused with a new receipt id, mark and detail id, so the second
            // save hits no key clash.
            order.ReceiptId = "R2"; order.rMark = 5; order.Details[0].ReceiptDetailId = "D2";
            access.CalculateOrder(order);
            Assert.Equal(5, access.GetCurrentOrderMark(20240503));
            Assert.Equal(0, access.GetCurrentOrderMark(20240504));
        }

        [Fact]
        public void OrderMarkCleanRemovesOnlyMarksBeforeToday()
        {
            var order = Order(1, Detail("D1", "A", 1, 1));
            access.CalculateOrder(order);
            // Only the second order is dated now, so after cleaning, only today's mark date
            // remains, read back as long.
            order.ReceiptId = "R2"; order.rDate = DateTime.Now; order.Details[0].ReceiptDetailId = "D2";
            access.CalculateOrder(order);
            access.OrderMarkClean();
            Assert.Equal(new object[] { long.Parse(DateTime.Now.ToString("yyyyMMdd")) }, Query("SELECT MarkDate FROM GenMarkV2"));
        }

        [Fact]
        public void CalculateSumsTheLinesWithNoDiscountAndFivePercentTax()
        {
            var order = Order(1, Detail("D1", "A", 10, 3), Detail("D2", "B", 5.5, 2));
            order.rDiscount = 4;
            order.Calculate();
            // Calculate resets the discount set above to 0, so the actual equals the amount. Tax
            // is 5% of 41 = 2.05, compared to 10 decimal places because doubles do not sum
            // exactly.
            Assert.Equal((41.0, 0.0, 41.0), (order.rAmount, order.rDiscount, order.rActual));
            Assert.Equal(2.05, order.rTax, 10);
        }
    }
}
