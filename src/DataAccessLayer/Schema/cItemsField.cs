using System;
using System.Data.Common;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// POS品目
    /// </summary>
    [Flags]
        public enum cItemsField
        {
        /// <summary>
        /// ItemId
        /// </summary>
            ItemId = 0,
        /// <summary>
        /// OrgId
        /// </summary>
            OrgId = 1,
        /// <summary>
        /// ParentId
        /// </summary>
            ParentId = 2,
        /// <summary>
        /// iNumber
        /// </summary>
            iNumber = 3,
        /// <summary>
        /// iModel
        /// </summary>
            iModel = 4,
        /// <summary>
        /// iPNCode
        /// </summary>
            iPNCode = 5,
        /// <summary>
        /// iBarcode
        /// </summary>
            iBarcode = 6,
        /// <summary>
        /// iName
        /// </summary>
            iName = 7,
        /// <summary>
        /// iName2
        /// </summary>
            iName2 = 8,
        /// <summary>
        /// iBrandID
        /// </summary>
            iBrandID = 9,
        /// <summary>
        /// iBrand
        /// </summary>
            iBrand = 10,
        /// <summary>
        /// iSort
        /// </summary>
            iSort = 11,
        /// <summary>
        /// iUnit
        /// </summary>
            iUnit = 12,
        /// <summary>
        /// iPriceBase
        /// </summary>
            iPriceBase = 13,
        /// <summary>
        /// iPrice
        /// </summary>
            iPrice = 14,
        /// <summary>
        /// iPrice2
        /// </summary>
            iPrice2 = 15,
        /// <summary>
        /// iPrice3
        /// </summary>
            iPrice3 = 16,
        /// <summary>
        /// iPrice4
        /// </summary>
            iPrice4 = 17,
        /// <summary>
        /// iPrice5
        /// </summary>
            iPrice5 = 18,
        /// <summary>
        /// iPrice6
        /// </summary>
            iPrice6 = 19,
        /// <summary>
        /// iSPQ
        /// </summary>
            iSPQ = 20,
        /// <summary>
        /// iSNControl
        /// </summary>
            iSNControl = 21,
        /// <summary>
        /// iType
        /// </summary>
            iType = 22,
        /// <summary>
        /// iDel
        /// </summary>
            iDel = 23,
        /// <summary>
        /// iNoImport
        /// </summary>
            iNoImport = 24,
        /// <summary>
        /// iMemo
        /// </summary>
            iMemo = 25,
        /// <summary>
        /// sysMemo
        /// </summary>
            sysMemo = 26,
        /// <summary>
        /// updater
        /// </summary>
            updater = 27,
        /// <summary>
        /// updated
        /// </summary>
            updated = 28,
        }
}
