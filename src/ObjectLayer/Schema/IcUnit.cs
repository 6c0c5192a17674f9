/*
 * Describes a unit record as get/set properties with no behaviour. cUnitField lists the same names
 * in the same order, so adding, removing or reordering a property here breaks that one-to-one
 * match unless the enum changes with it.
 */
using System;

namespace vPOSCoreDataAccess.ObjectLayer.Schema
{
    public interface IcUnit
    {
        String UnitId { get; set; }
        String uName { get; set; }
        String uShortName { get; set; }
        String uNumber { get; set; }
        String uTaxID { get; set; }
        /// <summary>
        /// uBirthday and created are non-nullable DateTime, so every implementation must return
        /// some date and none can report null for a date that was never given.
        /// </summary>
        DateTime uBirthday { get; set; }
        String uPresident { get; set; }
        /// <summary>
        /// Contacts, phones, faxes, addresses and e-mails each come as three numbered slots rather
        /// than a collection, so a fourth entry needs new properties here and in cUnitField.
        /// </summary>
        String uContact1 { get; set; }
        String uContact2 { get; set; }
        String uContact3 { get; set; }
        String uTel1 { get; set; }
        String uTel2 { get; set; }
        String uTel3 { get; set; }
        String uFax1 { get; set; }
        String uFax2 { get; set; }
        String uFax3 { get; set; }
        String uAddress1 { get; set; }
        String uAddress2 { get; set; }
        String uAddress3 { get; set; }
        String uEMail1 { get; set; }
        String uEMail2 { get; set; }
        String uEMail3 { get; set; }
        Int32 uType { get; set; }
        Int32 uSort { get; set; }
        /// <summary>
        /// uNotDisable and uDisable are separate flags, and nothing here ties one to the other.
        /// </summary>
        Boolean uNotDisable { get; set; }
        Boolean uDisable { get; set; }
        Boolean uNoImport { get; set; }
        String uMemo { get; set; }
        String sysMemo { get; set; }
        String creater { get; set; }
        DateTime created { get; set; }
        String updater { get; set; }
        DateTime updated { get; set; }
    }
}
