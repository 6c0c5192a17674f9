/*
 * Holds one receipt header with its lines in Details and derives the totals from those lines. A
 * caller fills Details with TcReceiptDetail objects and then calls Calculate, which overwrites
 * rAmount, rDiscount, rActual and rTax. The totals are not refreshed when Details changes later.
 * Several fields start at MinValue or an empty string as unset markers, while the totals and the
 * ints rCheckout, rMark and rCancel default to zero.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public class TcReceipt : IcReceipt
    {
        public string ReceiptId
        {
            get;
            set;
        }
        public string SUnitId
        {
            get;
            set;
        }
        public string RUnitId
        {
            get;
            set;
        }
        public DateTime rDate
        {
            get;
            set;
        }= DateTime.MinValue;
        public int rType
        {
            get;
            set;
        }= int.MinValue;
        public string rNumber
        {
            get;
            set;
        }
        public string rLocal
        {
            get;
            set;
        }
        /// <summary>
        /// Starts as an empty string instead of null, as memo does, so an unassigned value reads as
        /// empty.
        /// </summary>
        public string rTaxNumber
        {
            get;
            set;
        }= "";
        public string rTradUser
        {
            get;
            set;
        }
        public string rTradOther
        {
            get;
            set;
        }
        public string rTradPipe
        {
            get;
            set;
        }
        public string rTradPlace
        {
            get;
            set;
        }
        public string rPayPipe
        {
            get;
            set;
        }
        public string memo
        {
            get;
            set;
        }= "";
        public string rReturnID
        {
            get;
            set;
        }
        public double rAmount
        {
            get;
            set;
        }
        public double rDiscount
        {
            get;
            set;
        }
        public double rActual
        {
            get;
            set;
        }
        public int rTexType
        {
            get;
            set;
        }
        public double rTax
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
        /// <summary>
        /// Initialized to an empty collection so Calculate works on a new receipt. Assigning null
        /// here makes the LINQ Sum in Calculate throw ArgumentNullException.
        /// </summary>
        public Collection<TcReceiptDetail> Details
        {
            get;
            set;
        } = new Collection<TcReceiptDetail>();
        public int rCheckout { get; set; }
        public DateTime rCheckoutTime { get; set; }
        public int rMark { get; set; }
        public int rCancel { get; set; }
        public TcReceipt() { 
        }
        /// <summary>
        /// Recomputes the totals from Details: each line adds rdPrice times rdQuantity, the
        /// discount is fixed at zero, and tax is 5% of the actual amount. Example: lines of 100×2
        /// and 50×1 give rAmount 250, rDiscount 0, rActual 250 and rTax 12.5. An empty Details
        /// gives all zeros.
        /// </summary>
        public void Calculate()
        {
            rAmount = Details.Sum(o => o.rdPrice * o.rdQuantity);
            rDiscount = 0;
            rActual = rAmount - rDiscount;
            // This step must come after rActual is set, because tax is taken from the net amount
            // rather than from rAmount; rTexType is not consulted.
            rTax = rActual * 0.05;
        }
    }
}
