/*
 * Describes one member row that belongs to a unit through UnitId, matching cUnitMemberField member
 * for member.
 */
using System;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public interface IcUnitMember
    {
        String UnitMemberId { get; set; }
        String UnitId { get; set; }
        String umName { get; set; }
        String umTel { get; set; }
        DateTime umBirthday { get; set; }
        Int32 umSort { get; set; }
        Boolean umDisable { get; set; }
        /// <summary>
        /// umDisableTime is a non-nullable DateTime, so it holds some value even while umDisable is
        /// false.
        /// </summary>
        DateTime umDisableTime { get; set; }
        String umMemo { get; set; }
        String sysMemo { get; set; }
        String updater { get; set; }
        DateTime updated { get; set; }
    }
}
