using System;
using System.Data.Common;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// ポイント情報
    /// </summary>
    [Flags]
        public enum cPointUseField
        {
        /// <summary>
        /// ItemId
        /// </summary>
            ItemId = 0,
        /// <summary>
        /// UseType
        /// </summary>
            UseType = 1,
        /// <summary>
        /// UsePoints
        /// </summary>
            UsePoints = 2,
        /// <summary>
        /// ChangeQuantity
        /// </summary>
            ChangeQuantity = 3,
        /// <summary>
        /// ChangeItem
        /// </summary>
            ChangeItem = 4,
        }
}
