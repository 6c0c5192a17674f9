/*
 * Holds one item row as a plain property bag, with codes, names, brand, unit, six sale prices plus
 * a base price, control flags, memo and update stamp.
 */
using System;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public class TcItem : IcItem
    {
        public String ItemId { get; set; }
        public String OrgId { get; set; }
        public string ParentId { get; set; }
        public string iNumber { get; set; }
        public string iModel { get; set; }
        public string iPNCode { get; set; }
        public string iBarcode { get; set; }
        public string iName { get; set; }
        public string iName2 { get; set; }
        public string iBrandID { get; set; }
        public string iBrand { get; set; }
        public string iUnit { get; set; }
        /// <summary>
        /// Integer, double and DateTime properties start at their type's MinValue. Strings start
        /// null and Booleans false, so a new object carries no real numbers until they are set.
        /// </summary>
        public Int32 iSort { get; set; } = Int32.MinValue;
        public Double iPriceBase { get; set; } = Double.MinValue;
        public Double iPrice { get; set; } = Double.MinValue;
        public Double iPrice2 { get; set; } = Double.MinValue;

        /// <summary>
        /// These four prices are nullable and default to Double.MinValue, the unset marker, which
        /// is saved as NULL just like null.
        /// </summary>
        public double? iPrice3 { get; set; } = Double.MinValue;
        public double? iPrice4 { get; set; } = Double.MinValue;
        public double? iPrice5 { get; set; } = Double.MinValue;
        public double? iPrice6 { get; set; } = Double.MinValue;
        public Int32 iSPQ { get; set; } = Int32.MinValue;
        public Int32 iSNControl { get; set; } = Int32.MinValue;
        public Int32 iType { get; set; } = Int32.MinValue;
        public Boolean iDel { get; set; }
        public Boolean iNoImport { get; set; }
        public String iMemo { get; set; }
        public string sysMemo { get; set; }
        public DateTime updated { get; set; } = DateTime.MinValue;
        public string updater { get; set; }
    }
}
