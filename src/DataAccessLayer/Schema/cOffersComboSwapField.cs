using System;
using System.Data.Common;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// 置換オファー商品
    /// </summary>
    [Flags]
        public enum cOffersComboSwapField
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
        /// SwapId
        /// </summary>
            SwapId = 2,
        }
}
