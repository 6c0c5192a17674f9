/*
 * Holds one offer record: scalar header fields plus four child collections, one each of item
 * limits, combo entries, level values and combo swaps. Each child type also carries an OffersId.
 * Unset int and DateTime fields start at their MinValue instead of zero, so an unassigned value
 * can be told apart from a real zero or date. The bool starts false and the strings start null.
 */
using System;
using System.Collections.ObjectModel;
namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public class TcOffers : IcOffers
    {
        public string OffersId
        {
            get;
            set;
        }
        public int oClass
        {
            get;
            set;
        }= int.MinValue;
        public string updater
        {
            get;
            set;
        }
        public int oType
        {
            get;
            set;
        }= int.MinValue;
        public DateTime oStart
        {
            get;
            set;
        }= DateTime.MinValue;
        public DateTime oExp
        {
            get;
            set;
        }= DateTime.MinValue;
        public bool oDisable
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
        /// None of the four collections has an initializer, so each stays null until a caller
        /// assigns it and must be checked before enumerating or adding to it.
        /// </summary>
        public Collection<TcOffersItem> OffersItem
        {
            get;
            set;
        }
        public Collection<TcOffersCombo> OffersCombo
        {
            get;
            set;
        }
        public Collection<TcOffersLevel> OffersLevel
        {
            get;
            set;
        }
        public Collection<TcOffersComboSwap> OffersComboSwap
        {
            get;
            set;
        }
    }
}
