/*
 * Lists IcStore's five columns in property order, from UnitId as 0 to sPosition as 4.
 */
using vPOSCoreDataAccess.ObjectLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    [System.Flags]
    public enum cStoreField
    {
        UnitId, ItemId, SerialNum, Quantity, sPosition
    }
}
