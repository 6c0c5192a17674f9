/*
 * Holds one item-and-quantity entry of an offer combo, keyed by OffersId and ItemId; Quantity
 * starts at Double.MinValue to mark it unset.
 */
using System;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public class TcOffersCombo : IcOffersCombo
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
        public Double Quantity
        {
            get;
            set;
        }= Double.MinValue;
    }
}
