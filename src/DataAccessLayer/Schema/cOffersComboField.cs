using System;
using System.Data.Common;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// セットオファー商品
    /// </summary>
    [Flags]
        public enum cOffersComboField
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
        /// Quantity
        /// </summary>
            Quantity = 2,
        }
}
