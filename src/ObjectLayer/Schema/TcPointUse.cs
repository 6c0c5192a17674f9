/*
 * Holds, per ItemId, a UseType, a UsePoints amount and a ChangeItem with its ChangeQuantity. The
 * numeric fields start at their MinValue, so a zero read back was actually assigned; the strings
 * stay null until set.
 */
using System;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public class TcPointUse: IcPointUse
    {
        public string ItemId
        {
            get;
            set;
        }
        public int UseType
        {
            get;
            set;
        }= int.MinValue;
        public Double UsePoints
        {
            get;
            set;
        }= Double.MinValue;
        public string ChangeItem
        {
            get;
            set;
        }
        public Double ChangeQuantity
        {
            get;
            set;
        }= Double.MinValue;
    }
}
