/*
 * Holds one unit record: names, number, tax ID, three slots each of contact, phone, fax, address
 * and email, plus status flags, type, sort order, birthday, memos and creation and update audit
 * fields. Every string starts null and the three bool flags start false. uType, uSort and the
 * three dates start at their MinValue, so unassigned values can be told apart from zero or a real
 * date.
 */
using System;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public class TcUnit : IcUnit
    {
        public string UnitId
        {
            get;
            set;
        }
        public string uName
        {
            get;
            set;
        }
        public string uShortName
        {
            get;
            set;
        }
        public string uNumber
        {
            get;
            set;
        }
        public string uTaxID
        {
            get;
            set;
        }
        public string uPresident
        {
            get;
            set;
        }
        /// <summary>
        /// The numbered contact, phone, fax, address and email fields are independent slots;
        /// nothing here requires slot 1 to be filled before slot 2 or 3.
        /// </summary>
        public string uContact1
        {
            get;
            set;
        }
        public string uContact2
        {
            get;
            set;
        }
        public string uContact3
        {
            get;
            set;
        }
        public string uTel1
        {
            get;
            set;
        }
        public string uTel2
        {
            get;
            set;
        }
        public string uTel3
        {
            get;
            set;
        }
        public string uFax1
        {
            get;
            set;
        }
        public string uFax2
        {
            get;
            set;
        }
        public string uFax3
        {
            get;
            set;
        }
        public string uAddress1
        {
            get;
            set;
        }
        public string uAddress2
        {
            get;
            set;
        }
        public string uAddress3
        {
            get;
            set;
        }
        public string uEMail1
        {
            get;
            set;
        }
        public string uEMail2
        {
            get;
            set;
        }
        public string uEMail3
        {
            get;
            set;
        }
        /// <summary>
        /// uNotDisable and uDisable are separate flags with no code linking them, so both can be
        /// true, or both false, at the same time.
        /// </summary>
        public bool uNotDisable
        {
            get;
            set;
        }
        public bool uDisable
        {
            get;
            set;
        }
        public bool uNoImport
        {
            get;
            set;
        }
        public int uType
        {
            get;
            set;
        }= int.MinValue;
        public DateTime uBirthday
        {
            get;
            set;
        }= DateTime.MinValue;
        public string uMemo
        {
            get;
            set;
        }
        public string sysMemo
        {
            get;
            set;
        }
        public int uSort
        {
            get;
            set;
        }= int.MinValue;
        /// <summary>
        /// The created fields are kept apart from the updated ones, and nothing here sets any of
        /// them. They keep null and DateTime.MinValue until a caller assigns them.
        /// </summary>
        public string creater
        {
            get;
            set;
        }
        public string updater
        {
            get;
            set;
        }
        public DateTime created
        {
            get;
            set;
        }= DateTime.MinValue;
        public DateTime updated
        {
            get;
            set;
        }= DateTime.MinValue;
    }
}
