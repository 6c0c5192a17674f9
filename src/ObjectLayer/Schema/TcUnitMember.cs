/*
 * Holds one member of a unit, linked by UnitId, with name, phone, birthday, memos, a disable flag
 * and update audit fields. umBirthday, umDisableTime and updated start at DateTime.MinValue, and
 * umSort at int.MinValue, as unset markers.
 */
using System;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public class TcUnitMember : IcUnitMember
    {
        public string UnitMemberId
        {
            get;
            set;
        }
        public string UnitId
        {
            get;
            set;
        }
        public string umName
        {
            get;
            set;
        }
        public string umTel
        {
            get;
            set;
        }
        public DateTime umBirthday
        {
            get;
            set;
        }= DateTime.MinValue;
        /// <summary>
        /// umDisable and umDisableTime are not tied together, so setting the flag records no time;
        /// umDisableTime stays at MinValue until assigned.
        /// </summary>
        public bool umDisable
        {
            get;
            set;
        }
        public int umSort
        {
            get;
            set;
        }= int.MinValue;
        public DateTime umDisableTime
        {
            get;
            set;
        }= DateTime.MinValue;
        public string umMemo
        {
            get;
            set;
        }
        public string sysMemo
        {
            get;
            set;
        }
        public string updater
        {
            get;
            set;
        }
        public DateTime updated
        {
            get;
            set;
        }= DateTime.MinValue;
    }
}
