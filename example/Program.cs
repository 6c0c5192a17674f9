/*
 * Shows the data layer end to end on the SQLite file named by the first argument. The schema is
 * checked, then two products, a unit and a member are upserted. A keyword search prints each match
 * with its parent when one is loaded. Finally an order is built, totalled and saved through a
 * second model that shares the first model's connection.
 */
using System;
using System.Collections.ObjectModel;
using vPOSCoreDataAccess;
using vPOSCoreDataAccess.ObjectLayer.Schema;

// Usage: dotnet run --project example -- <database file>
using var model = new DataModelAccess(args[0]);
model.CheckDBSchema();

var now = DateTime.Now;
// GREEN's ParentId points at TEA, while TEA's empty ParentId makes it a top-level product.
model.UpdatecItem(new Collection<TcItem>
{
    new TcItem { ItemId = "TEA", OrgId = "TEA", ParentId = "", iNumber = "T-100", iName = "Tea", iSort = 1, iPriceBase = 15, iPrice = 20, iPrice2 = 18, iSPQ = 1, iType = 1, updater = "example", updated = now },
    new TcItem { ItemId = "GREEN", OrgId = "GREEN", ParentId = "TEA", iNumber = "T-101", iName = "Green tea", iSort = 2, iPriceBase = 30, iPrice = 45, iPrice2 = 40, iSPQ = 1, iType = 1, updater = "example", updated = now },
});
model.UpdatecUnit(new Collection<TcUnit> { new TcUnit { UnitId = "SHOP", uName = "Corner shop", uType = 1, uSort = 1, creater = "example", created = now, updater = "example", updated = now } });
model.UpdatecUnitMember(new Collection<TcUnitMember> { new TcUnitMember { UnitMemberId = "ANN", UnitId = "SHOP", umName = "Ann", umTel = "555-0100", umSort = 1, updater = "example", updated = now } });

foreach (var item in model.GetItem("tea", 10))
{
    Console.WriteLine($"found {item.iNumber} {item.iName} at {item.iPrice}" + (item.ParentItems != null ? $", under {item.ParentItems.iName}" : ""));
}

var orders = new OrderDataModelAccess(model.DBBase);
// The day key as a number: a date of 3 May 2024 gives 20240503. The new order's mark is one above
// the day's highest mark so far.
int markDate = int.Parse(now.ToString("yyyyMMdd"));
var order = new TcReceipt { ReceiptId = Guid.NewGuid().ToString(), SUnitId = "SHOP", RUnitId = "ANN", rDate = now, rNumber = "1", rType = 1, rMark = orders.GetCurrentOrderMark(markDate) + 1, updater = "example", updated = now };
order.Details.Add(new TcReceiptDetail { ReceiptDetailId = Guid.NewGuid().ToString(), ReceiptId = order.ReceiptId, ItemId = "GREEN", rdSort = 0, rdPrice = 45, rdQuantity = 2, rdStock = 0, rdRest = 0 });
order.Details.Add(new TcReceiptDetail { ReceiptDetailId = Guid.NewGuid().ToString(), ReceiptId = order.ReceiptId, ItemId = "TEA", rdSort = 1, rdPrice = 20, rdQuantity = 1, rdStock = 0, rdRest = 0 });
// Calculate must run before saving so the totals are set. With these two lines the amount is 2 ×
// 45 + 1 × 20 = 110.
order.Calculate();
Console.WriteLine($"order {order.rMark} placed: {orders.CalculateOrder(order)}, amount {order.rAmount}, discount {order.rDiscount}, actual {order.rActual}, tax {order.rTax}");
Console.WriteLine($"current mark for {markDate}: {orders.GetCurrentOrderMark(markDate)}");
