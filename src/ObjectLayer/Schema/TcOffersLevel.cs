/*
 * Holds one level value of an offer for one item, keyed by OffersId, ItemId and Level; Level and
 * OffersVal start at their MinValue as an unset marker instead of zero.
 */
using System;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public class TcOffersLevel : IcOffersLevel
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
        public int Level
        {
            get;
            set;
        }= int.MinValue;
        public Double OffersVal
        {
            get;
            set;
        }= Double.MinValue;
    }
}
