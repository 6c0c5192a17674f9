/*
 * Holds a sub-line attached to a receipt line through ReceiptDetailId, with its own item, price,
 * quantity and stock fields. Unlike TcReceiptDetail, every numeric field here, including rdPrice
 * and rdQuantity, and the date start at their MinValue. A price-times-quantity product from an
 * unset entry is therefore not zero, and callers must check for the marker before summing.
 */
using System;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public class TcReceiptDetailSub : IcReceiptDetailSub
    {
        public string ReceiptDetailId
        {
            get;
            set;
        }
        public string ItemId
        {
            get;
            set;
        }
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
        public int rdSort
        {
            get;
            set;
        }= int.MinValue;
        public double rdPrice
        {
            get;
            set;
        }= Double.MinValue;
        public Double rdQuantity
        {
            get;
            set;
        }= Double.MinValue;
        public DateTime rdBaseDate
        {
            get;
            set;
        }= DateTime.MinValue;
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
    }
}
