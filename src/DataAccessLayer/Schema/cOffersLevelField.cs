using System;
using System.Data.Common;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// オファーレベル
    /// </summary>
    [Flags]
        public enum cOffersLevelField
        {
        /// <summary>
        /// OffersId
        /// </summary>
            OffersId = 0,
        /// <summary>
        /// Level
        /// </summary>
            Level = 1,
        /// <summary>
        /// OffersVal
        /// </summary>
            OffersVal = 2,
        /// <summary>
        /// ItemId
        /// </summary>
            ItemId = 3,
        }
}
