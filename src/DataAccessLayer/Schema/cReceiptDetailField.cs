using System;
using System.Data.Common;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// 基本レシート明細
    /// </summary>
    [Flags]
        public enum cReceiptDetailField
        {
        /// <summary>
        /// ReceiptDetailId
        /// </summary>
            ReceiptDetailId = 0,
        /// <summary>
        /// ReceiptId
        /// </summary>
            ReceiptId = 1,
        /// <summary>
        /// ItemId
        /// </summary>
            ItemId = 2,
        /// <summary>
        /// rdSort
        /// </summary>
            rdSort = 3,
        /// <summary>
        /// rdPrice
        /// </summary>
            rdPrice = 4,
        /// <summary>
        /// rdQuantity
        /// </summary>
            rdQuantity = 5,
        /// <summary>
        /// rdMemo
        /// </summary>
            rdMemo = 6,
        /// <summary>
        /// rdSerialNum
        /// </summary>
            rdSerialNum = 7,
        /// <summary>
        /// rdBatchNumber
        /// </summary>
            rdBatchNumber = 8,
        /// <summary>
        /// rdBaseDate
        /// </summary>
            rdBaseDate = 9,
        /// <summary>
        /// rdStock
        /// </summary>
            rdStock = 10,
        /// <summary>
        /// rdRest
        /// </summary>
            rdRest = 11,
        }
}
