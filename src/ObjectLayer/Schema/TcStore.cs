/*
 * Holds a Quantity for a combination of UnitId, ItemId, SerialNum and sPosition; Quantity starts
 * at Double.MinValue, so an unset count is not mistaken for zero.
 */
using System;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public class TcStore : IcStore
    {
        public string UnitId
        {
            get;
            set;
        }
        public string ItemId
        {
            get;
            set;
        }
        public string SerialNum
        {
            get;
            set;
        }
        public string sPosition
        {
            get;
            set;
        }
        public double Quantity
        {
            get;
            set;
        }= Double.MinValue;
    }
}
