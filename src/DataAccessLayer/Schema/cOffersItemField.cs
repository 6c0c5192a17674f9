using System;
using System.Data.Common;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// オファー商品テーブル
    /// </summary>
    [Flags]
        public enum cOffersItemField
        {
        /// <summary>
        /// OffersId
        /// </summary>
            OffersId = 0,
        /// <summary>
        /// ItemId
        /// </summary>
            ItemId = 1,
        /// <summary>
        /// 限定商品の数量
        /// </summary>
            LimitQuantity = 2,
        }
}
