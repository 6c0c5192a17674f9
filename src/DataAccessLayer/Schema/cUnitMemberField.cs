/*
 * Mirrors IcUnitMember's twelve columns in order, from UnitMemberId as 0 to updated as 11.
 */
namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    [System.Flags]
    public enum cUnitMemberField
    {
        UnitMemberId, UnitId, umName, umTel, umBirthday, umSort, umDisable, umDisableTime, umMemo, sysMemo, updater, updated
    }
}
