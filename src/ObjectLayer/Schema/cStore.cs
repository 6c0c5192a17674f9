/*
 * Declares a stock row and a safe-quantity row, both carrying UnitId and ItemId, with property
 * orders matched by cStoreField and cStoreSafeField.
 */
using System;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public interface IcStore
    {
        String UnitId { get; set; }
        String ItemId { get; set; }
        String SerialNum { get; set; }
        /// <summary>
        /// Quantity is a Double, so fractional stock counts can be stored.
        /// </summary>
        Double Quantity { get; set; }
        String sPosition { get; set; }
    }
    
    public interface IcStoreSafe
    {
        String ItemId { get; set; }
        String UnitId { get; set; }
        Double SafeQuantity { get; set; }
        Boolean ssNoImport { get; set; }
        String sysMemo { get; set; }
    }
}
