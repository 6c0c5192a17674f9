/*
 * Lists IcStoreSafe's columns in property order, from ItemId as 0 to sysMemo as 4.
 */
using vPOSCoreDataAccess.ObjectLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    [System.Flags]
    public enum cStoreSafeField
    {
        ItemId, UnitId, SafeQuantity, ssNoImport, sysMemo
    }
}
