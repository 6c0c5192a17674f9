using System;
using System.Data.Common;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// 印刷用サブレシート明細
    /// </summary>
    [Flags]
        public enum cReceiptDetailSubField
        {
        /// <summary>
        /// ReceiptDetailId
        /// </summary>
            ReceiptDetailId = 0,
        /// <summary>
        /// ItemId
        /// </summary>
            ItemId = 1,
        /// <summary>
        /// rdSort
        /// </summary>
            rdSort = 2,
        /// <summary>
        /// rdPrice
        /// </summary>
            rdPrice = 3,
        /// <summary>
        /// rdQuantity
        /// </summary>
            rdQuantity = 4,
        /// <summary>
        /// rdMemo
        /// </summary>
            rdMemo = 5,
        /// <summary>
        /// rdSerialNum
        /// </summary>
            rdSerialNum = 6,
        /// <summary>
        /// rdBatchNumber
        /// </summary>
            rdBatchNumber = 7,
        /// <summary>
        /// rdBaseDate
        /// </summary>
            rdBaseDate = 8,
        /// <summary>
        /// rdStock
        /// </summary>
            rdStock = 9,
        /// <summary>
        /// rdRest
        /// </summary>
            rdRest = 10,
        }
}
