/*
 * Defines a receipt header, its detail lines and a reduced sub-line shape. Detail lines point back
 * to the header through ReceiptId. IcReceiptDetailSub keeps only a line's own columns and has no
 * header link or item objects. IcReceipt's properties match cReceiptField by name and by order.
 */
using System;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public interface IcReceipt
    {
        String ReceiptId { get; set; }
        String SUnitId { get; set; }
        String RUnitId { get; set; }
        /// <summary>
        /// rDate and rCheckoutTime are non-nullable DateTime, so a receipt that is not checked out
        /// still reports some rCheckoutTime.
        /// </summary>
        DateTime rDate { get; set; }
        String rNumber { get; set; }
        Int32 rType { get; set; }
        String rLocal { get; set; }
        String rTradUser { get; set; }
        String rTradOther { get; set; }
        String rTradPipe { get; set; }
        String rTradPlace { get; set; }
        String rPayPipe { get; set; }
        String rReturnID { get; set; }
        /// <summary>
        /// rAmount, rDiscount, rActual and rTax are separate Double values, and nothing here works
        /// one out from the others.
        /// </summary>
        Double rAmount { get; set; }
        Double rDiscount { get; set; }
        Double rActual { get; set; }
        Int32 rTexType { get; set; }
        Double rTax { get; set; }
        String rTaxNumber { get; set; }
        String memo { get; set; }
        String updater { get; set; }
        DateTime updated { get; set; }
        /// <summary>
        /// rCheckout, rMark and rCancel are Int32 rather than Boolean, so each can hold more than
        /// two states.
        /// </summary>
        Int32 rCheckout { get; set; }
        DateTime rCheckoutTime { get; set; }
        Int32 rMark { get; set; }
        Int32 rCancel { get; set; }
    }
    
    public interface IcReceiptDetail
    {
        String ReceiptDetailId { get; set; }
        String ReceiptId { get; set; }
        String ItemId { get; set; }
        Int32 rdSort { get; set; }
        Double rdPrice { get; set; }
        Double rdQuantity { get; set; }
        String rdMemo { get; set; }
        String rdSerialNum { get; set; }
        String rdBatchNumber { get; set; }
        DateTime rdBaseDate { get; set; }
        Double rdStock { get; set; }
        Double rdRest { get; set; }
        /// <summary>
        /// item and Optionals hold TcItems objects next to the ItemId string, and the interface
        /// does not keep them consistent.
        /// </summary>
        TcItems item { get; set; }
        /// <summary>
        /// ParentName has only a getter, so implementations supply it themselves and callers cannot
        /// assign it.
        /// </summary>
        String ParentName { get; }
        System.Collections.ObjectModel.Collection<TcItems> Optionals { get; set; }
    }
    
    /// <summary>
    /// Same line columns as IcReceiptDetail without ReceiptId, item, ParentName and Optionals.
    /// </summary>
    public interface IcReceiptDetailSub
    {
        String ReceiptDetailId { get; set; }
        String ItemId { get; set; }
        Int32 rdSort { get; set; }
        Double rdPrice { get; set; }
        Double rdQuantity { get; set; }
        String rdMemo { get; set; }
        String rdSerialNum { get; set; }
        String rdBatchNumber { get; set; }
        DateTime rdBaseDate { get; set; }
        Double rdStock { get; set; }
        Double rdRest { get; set; }
    }
}
