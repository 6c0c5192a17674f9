/*
 * Keeps a per-day running order mark in the GenMarkV2 table and writes complete receipts. It can
 * remove marks from past days, read the highest mark for a day, and insert a new mark.
 * CalculateOrder runs inside one transaction. It inserts the receipt header, records its mark, and
 * inserts each detail together with one sub-row for each optional, then commits only when every
 * checked step succeeded.
 */
using System;
using System.Data;
using PioLibraryCore;
using PioLibraryCore.Data.SqlBuilder.InteSqlBuilder;
using PioLibraryCore.DataAccessLayer;
using PioLibraryCore.DataAccessLayer.Schema;
using vPOSCoreDataAccess.DataAccessLayer.Adapter;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using vPOSCoreDataAccess.DataAccessLayer.Schema;


namespace vPOSCoreDataAccess
{
    public class OrderDataModelAccess : BasicDataModelAccess
    {
        public OrderDataModelAccess(string DBBasePath) : base(DBBasePath) { }
        public OrderDataModelAccess(IDataBase DBBase) : base(DBBase) { }

        /// <summary>
        /// 把標籤日期小於今天的編號刪掉
        /// </summary>
        public void OrderMarkClean()
        {
            var updateBuilder = this.CreateUpdateSqlBuilder("GenMarkV2");
            // MarkDate is compared to today's local date written as an eight-digit yyyyMMdd
            // number. Because the year comes first, numeric order matches calendar order, so only
            // rows from earlier days match. The builder's delete text is used, so those rows are
            // removed.
            updateBuilder.AddCond($"MarkDate < {DateTime.Now:yyyyMMdd}");
            this.DBBase.UpDateText = updateBuilder.GetDeleteSqlText();
            this.DBBase.ExecuteNonQuery();
        }
        /// <summary>
        /// 取得目前訂單的號碼
        /// </summary>
        public int GetCurrentOrderMark(int iMarkDate)
        {
            var selectBuilder = this.CreateSelectBuilder("GenMarkV2");
            selectBuilder.AddDataField("max(MarkNumber)");
            selectBuilder.AddCond($"MarkDate = {iMarkDate}");
            this.DBBase.SelectText = selectBuilder.GetSelectSqlText();
            // The mark date must use the same yyyyMMdd integer form that CalculateOrder and
            // OrderMarkClean use.
            return ParentSys.ToInt32(this.DBBase.ExecuteScalar());
        }
        /// <summary>
        /// 寫入目前最新訂單
        /// </summary>
        private bool InsertOrderMark(int iMarkDate, int MarkNumber)
        {
            var updateBuilder = this.CreateUpdateSqlBuilder("GenMarkV2");
            updateBuilder.AddDataField("MarkDate");
            updateBuilder.AddDataField("MarkNumber");
            this.DBBase.UpDateText = updateBuilder.GetInsertSqlText();
            this.DBBase.SetParameter("MarkDate", DbType.Int64, iMarkDate);
            this.DBBase.SetParameter("MarkNumber", DbType.Int64, MarkNumber);
            // Success means at least one row was inserted. Both values are bound as Int64
            // parameters named after their columns.
            return this.DBBase.ExecuteNonQuery() > 0 ;
        }
        public bool CalculateOrder(TcReceipt order)
        {
            Boolean IsClean = false;
            if (DBBase.BeginTransaction())
            {
                try
                {
                    using var orderAdapter = new cReceiptAdapter();
                    // The assignment inside the condition seeds IsClean with the header insert
                    // result. If the header insert fails, no mark, detail or sub-row is written.
                    if (IsClean = orderAdapter.Insert<TcReceipt>(order, this.DBBase))
                    {
                        // The receipt date is turned into the yyyyMMdd integer used by GenMarkV2,
                        // and rMark becomes the day's mark number.
                        this.InsertOrderMark(ParentSys.ToInt32(order.rDate.ToString("yyyyMMdd")), order.rMark);
                        using var orderDetailAdapter = new cReceiptDetailAdapter();
                        using var orderDetailSubAdapter = new cReceiptDetailSubAdapter();
                        foreach (var orderDetail in order.Details)
                        {
                            // &= keeps IsClean false after the first failure. Later details are
                            // still attempted, but their optional sub-rows are skipped.
                            IsClean &= orderDetailAdapter.Insert<TcReceiptDetail>(orderDetail, this.DBBase);
                            if (IsClean)
                            {
                                int rdsort = 0;
                                foreach (var item in orderDetail.Optionals)
                                {
                                    // Each optional becomes one sub-row under the detail's
                                    // ReceiptDetailId. rdSort counts 0, 1, 2 in list order, so
                                    // three optionals give sorts 0, 1 and 2. Price comes from
                                    // iPriceBase, quantity is fixed at 1, and stock and rest are
                                    // 0.
                                    var orderDetailSub = new TcReceiptDetailSub()
                                    {
                                        ReceiptDetailId = orderDetail.ReceiptDetailId,
                                        ItemId = item.ItemId,
                                        rdSort = rdsort++,
                                        rdPrice = item.iPriceBase,
                                        rdQuantity = 1,
                                        rdStock = 0,
                                        rdRest = 0
                                    };
                                    IsClean &= orderDetailSubAdapter.Insert<TcReceiptDetailSub>(orderDetailSub, this.DBBase);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception while inserting turns into a false result, which leads to the
                    // rollback below instead of an error for the caller.
                    IsClean = false;
                }
            }
            // The adapters were declared inside the try block, so they are already disposed before
            // commit or rollback. Rollback also runs when BeginTransaction fails.
            if (IsClean)
            {
                this.DBBase.Commit();
            }
            else
            {
                this.DBBase.Rollback();
            }
            return IsClean;
        }

    }
}
