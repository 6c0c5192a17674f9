/*
 * Holds a SafeQuantity per ItemId and UnitId with an ssNoImport flag and a sysMemo string;
 * SafeQuantity starts at Double.MinValue as the unset marker and the flag defaults to false.
 */
using System;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public class TcStoreSafe: IcStoreSafe
    {
        public string ItemId
        {
            get;
            set;
        }
        public string UnitId
        {
            get;
            set;
        }
        public double SafeQuantity
        {
            get;
            set;
        }= Double.MinValue;
        public bool ssNoImport
        {
            get;
            set;
        }
        public string sysMemo
        {
            get;
            set;
        }
    }
}
