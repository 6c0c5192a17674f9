using System;
using System.Data.Common;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// POS商品・オプション商品
    /// </summary>
    [Flags]
        public enum cItemOptionalField
        {
        /// <summary>
        /// ItemId
        /// </summary>
            ItemId = 0,
        /// <summary>
        /// OptionalId
        /// </summary>
            OptionalId = 1,
        }
}
