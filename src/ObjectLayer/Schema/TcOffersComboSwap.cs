/*
 * Holds one swap entry for an offer combo as three string keys, OffersId, ItemId and SwapId, each
 * null until assigned.
 */
namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public class TcOffersComboSwap : IcOffersComboSwap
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
        public string SwapId
        {
            get;
            set;
        }
    }
}
