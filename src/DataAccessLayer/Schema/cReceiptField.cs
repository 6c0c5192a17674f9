/*
 * Names each IcReceipt column as an enum member in the interface's property order, counting from
 * zero, so rDate is 3 and rCancel is 25.
 */
using vPOSCoreDataAccess.ObjectLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    [System.Flags]
    public enum cReceiptField
    {
        ReceiptId, SUnitId, RUnitId, rDate, rNumber, rType, rLocal, rTradUser, rTradOther, rTradPipe, rTradPlace, rPayPipe, rReturnID, rAmount, rDiscount, rActual, rTexType, rTax, rTaxNumber, memo, updater, updated, rCheckout, rCheckoutTime, rMark, rCancel
    }
}
