using System;
using System.Data.Common;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// オファー基本テーブル
    /// </summary>
    [Flags]
        public enum cOffersField
        {
        /// <summary>
        /// OffersId
        /// </summary>
            OffersId = 0,
        /// <summary>
        /// oClass
        /// </summary>
            oClass = 1,
        /// <summary>
        /// oType
        /// </summary>
            oType = 2,
        /// <summary>
        /// 有効/無効
        /// </summary>
            oDisable = 3,
        /// <summary>
        /// 発行日（開始）
        /// </summary>
            oStart = 4,
        /// <summary>
        /// 発行日（終了）
        /// </summary>
            oExp = 5,
        /// <summary>
        /// updater
        /// </summary>
            updater = 6,
        /// <summary>
        /// updated
        /// </summary>
            updated = 7,
        }
}
