/*
 * Defines three plain row classes. The first links an item to a point id with spent and value
 * amounts. The second links an item to an optional item id. The third is an item row shape that
 * can refer to a parent of its own type.
 */
using System;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public class TcItemPoint : IcItemPoint
    {
        public String ItemId { get; set; }
        public String PointId { get; set; }
        public Double PointSpent { get; set; } = Double.MinValue;
        public Double PointVal { get; set; } = Double.MinValue;
    }
    public class TcItemOptional : IcItemOptional
    {
        public String ItemId { get; set; }
        public String OptionalId { get; set; }
    }
    /// <summary>
    /// TcItems has the same columns as TcItem, but all its prices, including iPrice3 to iPrice6,
    /// are plain Double. It implements IcItems with itself as the type argument.
    /// </summary>
    public class TcItems : IcItems<TcItems>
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
        public Int32 iSort { get; set; } = Int32.MinValue;
        public Double iPriceBase { get; set; } = Double.MinValue;
        public Double iPrice { get; set; } = Double.MinValue;
        public Double iPrice2 { get; set; } = Double.MinValue;
        public Double iPrice3 { get; set; } = Double.MinValue;
        public Double iPrice4 { get; set; } = Double.MinValue;
        public Double iPrice5 { get; set; } = Double.MinValue;
        public Double iPrice6 { get; set; } = Double.MinValue;
        public Int32 iSPQ { get; set; } = Int32.MinValue;
        public Int32 iSNControl { get; set; } = Int32.MinValue;
        public Int32 iType { get; set; } = Int32.MinValue;
        public Boolean iDel { get; set; }
        public Boolean iNoImport { get; set; }
        public String iMemo { get; set; }
        public string sysMemo { get; set; }
        public DateTime updated { get; set; } = DateTime.MinValue;
        public string updater { get; set; }

        /// <summary>
        /// Because ParentItems has the same type, one item can point to another, which can point to
        /// another again. The shown code never fills this property.
        /// </summary>
        public TcItems ParentItems { get; set; }
    }
}
