/*
 * Holds one receipt line that links a ReceiptId to an ItemId. It carries price, quantity and stock
 * figures, the loaded item object and a collection of optional items. TcReceipt.Calculate reads
 * only rdPrice and rdQuantity from each line.
 */
using System;
using System.Collections.ObjectModel;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public class TcReceiptDetail : IcReceiptDetail
    {
        public string ReceiptDetailId
        {
            get;
            set;
        }
        public string ReceiptId
        {
            get;
            set;
        }
        public string ItemId
        {
            get;
            set;
        }
        public int rdSort
        {
            get;
            set;
        }
        /// <summary>
        /// rdPrice and rdQuantity have no initializer and start at 0, unlike the MinValue markers
        /// on the other numeric fields. An unfilled line therefore adds nothing to the receipt
        /// total.
        /// </summary>
        public double rdPrice
        {
            get;
            set;
        }
        public DateTime rdBaseDate
        {
            get;
            set;
        }= DateTime.MinValue;
        public double rdQuantity
        {
            get;
            set;
        }
        public double rdStock
        {
            get;
            set;
        }= Double.MinValue;
        public double rdRest
        {
            get;
            set;
        }= Double.MinValue;
        public string rdMemo
        {
            get;
            set;
        }
        public string rdSerialNum
        {
            get;
            set;
        }
        public string rdBatchNumber
        {
            get;
            set;
        }
        public TcItems item { get; set; }
        /// <summary>
        /// Returns the parent item's iName, or an empty string when item, its ParentItems or the
        /// name itself is null.
        /// </summary>
        public string ParentName { get { return item?.ParentItems?.iName ?? ""; } }
        public Collection<TcItems> Optionals { get; set; } = new Collection<TcItems>();
    }
}
