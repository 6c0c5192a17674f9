/*
 * Maps receipt objects to and from the cReceipt table by filling in the field-specific steps of
 * the inherited DataAccess class. AddConds and the stint overload of SetParameter turn a stint of
 * fields into conditions and their typed parameters. AddDataField and the object overload of
 * SetParameter list and bind the same 26 columns for writes. AddUpdateKeyField and
 * SetUpdateKeyParameter make ReceiptId the row key, and ExtractObjectFromReader turns result rows
 * back into objects. Every method walks the same field list in the same order, so a column added
 * or retyped in one must be changed in all of them.
 */
using System;
using System.Data;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using PioLibraryCore.DataAccessLayer.Schema;
using PioLibraryCore.Data.SqlBuilder.InteSqlBuilder;
using vPOSCoreDataAccess.ObjectLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// The generic parameter is named cReceipt, so inside this class that name means the type
    /// argument, which must implement IcReceipt and have a parameterless constructor so rows can be
    /// materialised with new().
    /// </summary>
    public class cReceiptDataAccess<cReceipt> : DataAccess<TStint<cReceiptField>, cReceiptField, cReceipt>
        where cReceipt : IcReceipt, new()
    {
        public cReceiptDataAccess()
        {
            // The table name is assigned in the constructor, so it is already set on every
            // instance before any other member can run.
            TableName = "cReceipt";
        }

        /// <summary>
        /// Offers all 26 fields to AddCond together with the stint; AddCond decides which fields
        /// become conditions.
        /// </summary>
        protected override void AddConds(BaseSqlBuilder SqlBuilder, TStint<cReceiptField> stint )
        {
            AddCond(SqlBuilder, stint, cReceiptField.ReceiptId);
            AddCond(SqlBuilder, stint, cReceiptField.SUnitId);
            AddCond(SqlBuilder, stint, cReceiptField.RUnitId);
            AddCond(SqlBuilder, stint, cReceiptField.rDate);
            AddCond(SqlBuilder, stint, cReceiptField.rNumber);
            AddCond(SqlBuilder, stint, cReceiptField.rType);
            AddCond(SqlBuilder, stint, cReceiptField.rLocal);
            AddCond(SqlBuilder, stint, cReceiptField.rTradUser);
            AddCond(SqlBuilder, stint, cReceiptField.rTradOther);
            AddCond(SqlBuilder, stint, cReceiptField.rTradPipe);
            AddCond(SqlBuilder, stint, cReceiptField.rTradPlace);
            AddCond(SqlBuilder, stint, cReceiptField.rPayPipe);
            AddCond(SqlBuilder, stint, cReceiptField.rReturnID);
            AddCond(SqlBuilder, stint, cReceiptField.rAmount);
            AddCond(SqlBuilder, stint, cReceiptField.rDiscount);
            AddCond(SqlBuilder, stint, cReceiptField.rActual);
            AddCond(SqlBuilder, stint, cReceiptField.rTexType);
            AddCond(SqlBuilder, stint, cReceiptField.rTax);
            AddCond(SqlBuilder, stint, cReceiptField.rTaxNumber);
            AddCond(SqlBuilder, stint, cReceiptField.memo);
            AddCond(SqlBuilder, stint, cReceiptField.updater);
            AddCond(SqlBuilder, stint, cReceiptField.updated);
            AddCond(SqlBuilder, stint, cReceiptField.rCheckout);
            AddCond(SqlBuilder, stint, cReceiptField.rCheckoutTime);
            AddCond(SqlBuilder, stint, cReceiptField.rMark);
            AddCond(SqlBuilder, stint, cReceiptField.rCancel);
        }

        /// <summary>
        /// Binds the stint's values with a fixed DbType per field: DateTime for rDate, updated and
        /// rCheckoutTime; Int32 for rType, rTexType, rCheckout, rMark and rCancel; Double for
        /// rAmount, rDiscount, rActual and rTax; and String for the rest.
        /// </summary>
        protected override void SetParameter(IDataBase DBBase, TStint<cReceiptField> stint )
        {
            SetParameter(DBBase, stint, cReceiptField.ReceiptId, DbType.String);
            SetParameter(DBBase, stint, cReceiptField.SUnitId, DbType.String);
            SetParameter(DBBase, stint, cReceiptField.RUnitId, DbType.String);
            SetParameter(DBBase, stint, cReceiptField.rDate, DbType.DateTime);
            SetParameter(DBBase, stint, cReceiptField.rNumber, DbType.String);
            SetParameter(DBBase, stint, cReceiptField.rType, DbType.Int32);
            SetParameter(DBBase, stint, cReceiptField.rLocal, DbType.String);
            SetParameter(DBBase, stint, cReceiptField.rTradUser, DbType.String);
            SetParameter(DBBase, stint, cReceiptField.rTradOther, DbType.String);
            SetParameter(DBBase, stint, cReceiptField.rTradPipe, DbType.String);
            SetParameter(DBBase, stint, cReceiptField.rTradPlace, DbType.String);
            SetParameter(DBBase, stint, cReceiptField.rPayPipe, DbType.String);
            SetParameter(DBBase, stint, cReceiptField.rReturnID, DbType.String);
            SetParameter(DBBase, stint, cReceiptField.rAmount, DbType.Double);
            SetParameter(DBBase, stint, cReceiptField.rDiscount, DbType.Double);
            SetParameter(DBBase, stint, cReceiptField.rActual, DbType.Double);
            SetParameter(DBBase, stint, cReceiptField.rTexType, DbType.Int32);
            SetParameter(DBBase, stint, cReceiptField.rTax, DbType.Double);
            SetParameter(DBBase, stint, cReceiptField.rTaxNumber, DbType.String);
            SetParameter(DBBase, stint, cReceiptField.memo, DbType.String);
            SetParameter(DBBase, stint, cReceiptField.updater, DbType.String);
            SetParameter(DBBase, stint, cReceiptField.updated, DbType.DateTime);
            SetParameter(DBBase, stint, cReceiptField.rCheckout, DbType.Int32);
            SetParameter(DBBase, stint, cReceiptField.rCheckoutTime, DbType.DateTime);
            SetParameter(DBBase, stint, cReceiptField.rMark, DbType.Int32);
            SetParameter(DBBase, stint, cReceiptField.rCancel, DbType.Int32);
        }


        /// <summary>
        /// Treats MinValue as "unset" for value-type properties and null as "unset" for strings. It
        /// then writes one of three replacements depending on the column: an empty string, DBNull
        /// or 0.
        /// </summary>
        protected override void SetParameter(IDataBase DBBase, cReceipt obj)
        {
            // ReceiptId, SUnitId, RUnitId, rNumber and updater never go out as NULL; a null
            // property is sent as "".
            SetParameter(DBBase, cReceiptField.ReceiptId, DbType.String, obj.ReceiptId ?? "");
            SetParameter(DBBase, cReceiptField.SUnitId, DbType.String, obj.SUnitId ?? "");
            SetParameter(DBBase, cReceiptField.RUnitId, DbType.String, obj.RUnitId ?? "");
            // The (Object) cast gives both ternary branches a common type; without it a DateTime
            // and a string could not share one conditional. For example, a receipt whose rDate was
            // never set holds DateTime.MinValue and is sent as "", and any other date is sent
            // boxed.
            SetParameter(DBBase, cReceiptField.rDate, DbType.DateTime, (obj.rDate != DateTime.MinValue) ? (Object)obj.rDate : "");
            SetParameter(DBBase, cReceiptField.rNumber, DbType.String, obj.rNumber ?? "");
            SetParameter(DBBase, cReceiptField.rType, DbType.Int32, (obj.rType != int.MinValue) ? (Object)obj.rType : "");
            // The optional text columns from here through rReturnID become DBNull when null, so an
            // empty string stays distinct from a missing value.
            SetParameter(DBBase, cReceiptField.rLocal, DbType.String, (obj.rLocal == null) ? DBNull.Value : (Object)obj.rLocal);
            SetParameter(DBBase, cReceiptField.rTradUser, DbType.String, (obj.rTradUser == null) ? DBNull.Value : (Object)obj.rTradUser);
            SetParameter(DBBase, cReceiptField.rTradOther, DbType.String, (obj.rTradOther == null) ? DBNull.Value : (Object)obj.rTradOther);
            SetParameter(DBBase, cReceiptField.rTradPipe, DbType.String, (obj.rTradPipe == null) ? DBNull.Value : (Object)obj.rTradPipe);
            SetParameter(DBBase, cReceiptField.rTradPlace, DbType.String, (obj.rTradPlace == null) ? DBNull.Value : (Object)obj.rTradPlace);
            SetParameter(DBBase, cReceiptField.rPayPipe, DbType.String, (obj.rPayPipe == null) ? DBNull.Value : (Object)obj.rPayPipe);
            SetParameter(DBBase, cReceiptField.rReturnID, DbType.String, (obj.rReturnID == null) ? DBNull.Value : (Object)obj.rReturnID);
            // Amounts use double.MinValue as the unset marker. A real 0 discount is written as 0,
            // while an unset one becomes NULL.
            SetParameter(DBBase, cReceiptField.rAmount, DbType.Double, (obj.rAmount != double.MinValue) ? (Object)obj.rAmount : DBNull.Value);
            SetParameter(DBBase, cReceiptField.rDiscount, DbType.Double, (obj.rDiscount != double.MinValue) ? (Object)obj.rDiscount : DBNull.Value);
            SetParameter(DBBase, cReceiptField.rActual, DbType.Double, (obj.rActual != double.MinValue) ? (Object)obj.rActual : DBNull.Value);
            SetParameter(DBBase, cReceiptField.rTexType, DbType.Int32, (obj.rTexType != int.MinValue) ? (Object)obj.rTexType : DBNull.Value);
            SetParameter(DBBase, cReceiptField.rTax, DbType.Double, (obj.rTax != double.MinValue) ? (Object)obj.rTax : DBNull.Value);
            SetParameter(DBBase, cReceiptField.rTaxNumber, DbType.String, (obj.rTaxNumber == null) ? DBNull.Value : (Object)obj.rTaxNumber);
            SetParameter(DBBase, cReceiptField.memo, DbType.String, (obj.memo == null) ? DBNull.Value : (Object)obj.memo);
            SetParameter(DBBase, cReceiptField.updater, DbType.String, obj.updater ?? "");
            SetParameter(DBBase, cReceiptField.updated, DbType.DateTime, (obj.updated != DateTime.MinValue) ? (Object)obj.updated : "");
            // No cast is needed here because both branches are int. An rCheckout of int.MinValue
            // is written as 0, the same fallback used for rMark and rCancel.
            SetParameter(DBBase, cReceiptField.rCheckout, DbType.Int32, (obj.rCheckout != int.MinValue) ? obj.rCheckout : 0);
            SetParameter(DBBase, cReceiptField.rCheckoutTime, DbType.DateTime, (obj.rCheckoutTime != DateTime.MinValue) ? (Object)obj.rCheckoutTime : DBNull.Value);
            SetParameter(DBBase, cReceiptField.rMark, DbType.Int32, (obj.rMark != int.MinValue) ? obj.rMark : 0);
            SetParameter(DBBase, cReceiptField.rCancel, DbType.Int32, (obj.rCancel != int.MinValue) ? obj.rCancel : 0);
        }

        /// <summary>
        /// Adds the column names in the same order as the parameters bound above. ReceiptId is
        /// listed both here and as the key in AddUpdateKeyField.
        /// </summary>
        protected override void AddDataField(UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.ReceiptId));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.SUnitId));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.RUnitId));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rDate));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rNumber));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rType));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rLocal));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rTradUser));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rTradOther));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rTradPipe));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rTradPlace));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rPayPipe));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rReturnID));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rAmount));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rDiscount));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rActual));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rTexType));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rTax));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rTaxNumber));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.memo));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.updater));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.updated));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rCheckout));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rCheckoutTime));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rMark));
            SqlBuilder.AddDataField(GetFieldName(cReceiptField.rCancel));
        }

        /// <summary>
        /// Reads forward until Read returns false and returns a new Collection. An empty result
        /// gives an empty collection rather than null. The reader is neither closed nor disposed
        /// here, so the caller keeps ownership of it.
        /// </summary>
        public override Collection<cReceipt> ExtractObjectFromReader(IDataReader Reader)
        {
            Collection<cReceipt> objs = new Collection<cReceipt>();
            cReceipt obj;
            while (Reader.Read())
            {
                // Each row gets its own instance. Reusing a single object would fill the
                // collection with references to one receipt holding the last row's values.
                obj = new cReceipt();
                // Columns are looked up by name through GetFieldName, so the SELECT's column order
                // does not affect which property gets which value.
                obj.ReceiptId = ParentSys.ToString(Reader[GetFieldName(cReceiptField.ReceiptId)]);
                obj.SUnitId = ParentSys.ToString(Reader[GetFieldName(cReceiptField.SUnitId)]);
                obj.RUnitId = ParentSys.ToString(Reader[GetFieldName(cReceiptField.RUnitId)]);
                // The date, number and amount properties are filled with ParentSys converters. On
                // write, the object overload of SetParameter treats MinValue in these properties
                // as unset.
                obj.rDate = ParentSys.ToDateTime(Reader[GetFieldName(cReceiptField.rDate)]);
                obj.rNumber = ParentSys.ToString(Reader[GetFieldName(cReceiptField.rNumber)]);
                obj.rType = ParentSys.ToInt32(Reader[GetFieldName(cReceiptField.rType)]);
                obj.rLocal = ParentSys.ToString(Reader[GetFieldName(cReceiptField.rLocal)]);
                obj.rTradUser = ParentSys.ToString(Reader[GetFieldName(cReceiptField.rTradUser)]);
                obj.rTradOther = ParentSys.ToString(Reader[GetFieldName(cReceiptField.rTradOther)]);
                obj.rTradPipe = ParentSys.ToString(Reader[GetFieldName(cReceiptField.rTradPipe)]);
                obj.rTradPlace = ParentSys.ToString(Reader[GetFieldName(cReceiptField.rTradPlace)]);
                obj.rPayPipe = ParentSys.ToString(Reader[GetFieldName(cReceiptField.rPayPipe)]);
                obj.rReturnID = ParentSys.ToString(Reader[GetFieldName(cReceiptField.rReturnID)]);
                obj.rAmount = ParentSys.ToDouble(Reader[GetFieldName(cReceiptField.rAmount)]);
                obj.rDiscount = ParentSys.ToDouble(Reader[GetFieldName(cReceiptField.rDiscount)]);
                obj.rActual = ParentSys.ToDouble(Reader[GetFieldName(cReceiptField.rActual)]);
                obj.rTexType = ParentSys.ToInt32(Reader[GetFieldName(cReceiptField.rTexType)]);
                obj.rTax = ParentSys.ToDouble(Reader[GetFieldName(cReceiptField.rTax)]);
                obj.rTaxNumber = ParentSys.ToString(Reader[GetFieldName(cReceiptField.rTaxNumber)]);
                obj.memo = ParentSys.ToString(Reader[GetFieldName(cReceiptField.memo)]);
                obj.updater = ParentSys.ToString(Reader[GetFieldName(cReceiptField.updater)]);
                obj.updated = ParentSys.ToDateTime(Reader[GetFieldName(cReceiptField.updated)]);
                // rCheckout, rMark and rCancel use the ToInt32 overload with 0 as a second
                // argument. This matches the 0 that SetParameter writes when these fields are
                // unset.
                obj.rCheckout = ParentSys.ToInt32(Reader[GetFieldName(cReceiptField.rCheckout)], 0);
                obj.rCheckoutTime = ParentSys.ToDateTime(Reader[GetFieldName(cReceiptField.rCheckoutTime)]);
                obj.rMark = ParentSys.ToInt32(Reader[GetFieldName(cReceiptField.rMark)], 0);
                obj.rCancel = ParentSys.ToInt32(Reader[GetFieldName(cReceiptField.rCancel)], 0);
                objs.Add(obj);
            }
            return objs;
        }

        /// <summary>
        /// Only ReceiptId identifies a row for updates, so two receipts with the same ReceiptId
        /// cannot be told apart by an update.
        /// </summary>
        protected override void AddUpdateKeyField(UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddKeyField(GetFieldName(cReceiptField.ReceiptId));
        }
    

        /// <summary>
        /// Binds the key under GetKeyParamName rather than through the value overload. ReceiptId
        /// therefore appears twice in an update: once as a data value and once as the key.
        /// </summary>
        protected override void SetUpdateKeyParameter(IDataBase DBBase, cReceipt obj)
        {
            // A null ReceiptId is bound as an empty string, as in the value list, so a row written
            // under "" is matched as the update key.
            DBBase.SetParameter(GetKeyParamName(cReceiptField.ReceiptId), DbType.String, obj.ReceiptId ?? "");
        }
    }
}
