/*
 * Holds a per-item LimitQuantity within an offer; it starts at Double.MinValue, so an unassigned
 * limit is distinguishable from a limit of zero.
 */
using System;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public class TcOffersItem : IcOffersItem
    {
        public string OffersId
        {
            get;
            set;
        }
        public string ItemId
        {
            get;
            set;
        }
        public Double LimitQuantity
        {
            get;
            set;
        }= Double.MinValue;
    }
}
