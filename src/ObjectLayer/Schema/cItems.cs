/*
 * Declares the item, offer and point contracts as property-only interfaces. Their rows link to
 * each other through shared string ids such as ItemId and OffersId, and only IcItems also holds a
 * parent as an object. IcItems and IcItem carry the same item columns: the first is generic so
 * that the parent keeps the implementing type, and the second is flat, with nullable higher price
 * levels.
 */
using System;
using System.Linq.Expressions;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    /// <summary>
    /// The type parameter is limited to implementations of this same interface, so a class X
    /// declared as IcItems&lt;X&gt; gets ParentItems typed as X and can follow parents without
    /// casts; nothing here keeps ParentItems in step with ParentId.
    /// </summary>
    public interface IcItems<cItems> where cItems : IcItems<cItems>
    {
        String ItemId { get; set; }
        String OrgId { get; set; }
        String ParentId { get; set; }
        cItems ParentItems { get; set; }
        String iNumber { get; set; }
        String iModel { get; set; }
        String iPNCode { get; set; }
        String iBarcode { get; set; }
        String iName { get; set; }
        String iName2 { get; set; }
        String iBrandID { get; set; }
        String iBrand { get; set; }
        Int32 iSort { get; set; }
        String iUnit { get; set; }
        Double iPriceBase { get; set; }
        Double iPrice { get; set; }
        Double iPrice2 { get; set; }
        /// <summary>
        /// Here iPrice3 to iPrice6 are plain Double, so a price level that was never set cannot be
        /// told apart from 0.
        /// </summary>
        Double iPrice3 { get; set; }
        Double iPrice4 { get; set; }
        Double iPrice5 { get; set; }
        Double iPrice6 { get; set; }
        Int32 iSPQ { get; set; }
        Int32 iSNControl { get; set; }
        Int32 iType { get; set; }
        Boolean iDel { get; set; }
        Boolean iNoImport { get; set; }
        String iMemo { get; set; }
        String sysMemo { get; set; }
        String updater { get; set; }
        DateTime updated { get; set; }
    }

    /// <summary>
    /// Same item columns as IcItems but without ParentItems, so a parent is reached only through
    /// its ParentId string.
    /// </summary>
    public interface IcItem
    {
        String ItemId { get; set; }
        String OrgId { get; set; }
        String ParentId { get; set; }
        String iNumber { get; set; }
        String iModel { get; set; }
        String iPNCode { get; set; }
        String iBarcode { get; set; }
        String iName { get; set; }
        String iName2 { get; set; }
        String iBrandID { get; set; }
        String iBrand { get; set; }
        Int32 iSort { get; set; }
        String iUnit { get; set; }
        Double iPriceBase { get; set; }
        Double iPrice { get; set; }
        Double iPrice2 { get; set; }
        /// <summary>
        /// Unlike IcItems, iPrice3 to iPrice6 are nullable here while iPriceBase, iPrice and
        /// iPrice2 always hold a number, so copying between the two interfaces needs a rule for
        /// null.
        /// </summary>
        Double? iPrice3 { get; set; }
        Double? iPrice4 { get; set; }
        Double? iPrice5 { get; set; }
        Double? iPrice6 { get; set; }
        Int32 iSPQ { get; set; }
        Int32 iSNControl { get; set; }
        Int32 iType { get; set; }
        Boolean iDel { get; set; }
        Boolean iNoImport { get; set; }
        String iMemo { get; set; }
        String sysMemo { get; set; }
        String updater { get; set; }
        DateTime updated { get; set; }
    }

    /// <summary>
    /// Each instance pairs an item with a single OptionalId, so an item with several options needs
    /// one instance per option.
    /// </summary>
    public interface IcItemOptional
    {
        String ItemId { get; set; }
        String OptionalId { get; set; }
    }

    /// <summary>
    /// Ties an item to a PointId together with two Double amounts.
    /// </summary>
    public interface IcItemPoint
    {
        String ItemId { get; set; }
        Double PointSpent { get; set; }
        Double PointVal { get; set; }
        String PointId { get; set; }
    }

    /// <summary>
    /// oStart and oExp are non-nullable DateTime, so every offer carries both bounds.
    /// </summary>
    public interface IcOffers
    {
        String OffersId { get; set; }
        Int32 oClass { get; set; }
        Int32 oType { get; set; }
        Boolean oDisable { get; set; }
        DateTime oStart { get; set; }
        DateTime oExp { get; set; }
        String updater { get; set; }
        DateTime updated { get; set; }
    }

    /// <summary>
    /// OffersId together with Level lets one offer link to several rows, each with its own value
    /// and item.
    /// </summary>
    public interface IcOffersLevel
    {
        String OffersId { get; set; }
        Int32 Level { get; set; }
        Double OffersVal { get; set; }
        String ItemId { get; set; }
    }

    /// <summary>
    /// Quantity is a Double, so an item in an offer's combo can take a fractional amount.
    /// </summary>
    public interface IcOffersCombo
    {
        String OffersId { get; set; }
        String ItemId { get; set; }
        Double Quantity { get; set; }
    }

    /// <summary>
    /// Links an item in an offer to a SwapId; repeating the same OffersId and ItemId lists several
    /// swaps for that item.
    /// </summary>
    public interface IcOffersComboSwap
    {
        String OffersId { get; set; }
        String ItemId { get; set; }
        String SwapId { get; set; }
    }

    public interface IcOffersItem
    {
        String OffersId { get; set; }
        String ItemId { get; set; }
        Double LimitQuantity { get; set; }
    }

    /// <summary>
    /// UseType is an Int32 code with no values defined here, and ChangeItem is an item id that goes
    /// with ChangeQuantity.
    /// </summary>
    public interface IcPointUse
    {
        String ItemId { get; set; }
        Int32 UseType { get; set; }
        Double UsePoints { get; set; }
        Double ChangeQuantity { get; set; }
        String ChangeItem { get; set; }
    }
}
