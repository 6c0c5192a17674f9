/*
 * Names every IcUnit column as an enum member in the interface's order, counting from zero, so
 * uType is 22 and updated is 32.
 */
namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    [System.Flags]
    public enum cUnitField
    {
        UnitId, uName, uShortName, uNumber, uTaxID, uBirthday, uPresident, uContact1, uContact2, uContact3, uTel1, uTel2, uTel3, uFax1, uFax2, uFax3, uAddress1, uAddress2, uAddress3, uEMail1, uEMail2, uEMail3, uType, uSort, uNotDisable, uDisable, uNoImport, uMemo, sysMemo, creater, created, updater, updated
    }
}
