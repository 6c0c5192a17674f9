/*
 * Maps objects of the generic cUnit type, constrained to IcUnit, to and from rows of the cUnit
 * table by overriding hooks of the generic DataAccess base. The filter, parameter, update-column
 * and reader methods each cover the same 33 columns in the same order, so a new column needs a
 * line in every one of them. Written values turn empty markers (null strings, DateTime.MinValue,
 * int.MinValue) into DBNull or an empty string. The reader passes those same DateTime and int
 * markers as fallbacks when converting. Updates match rows on UnitId alone.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using PioLibraryCore;
using PioLibraryCore.Data.SqlBuilder.InteSqlBuilder;
using PioLibraryCore.DataAccessLayer;
using PioLibraryCore.DataAccessLayer.Schema;
namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    #region cUnit Stint

    /// <summary>
    /// Inside this class cUnit is the type parameter, not a concrete class; the new() constraint is
    /// what lets ExtractObjectFromReader create one object per row, and TStint&lt;cUnitField&gt; is
    /// the filter type both AddConds and the first SetParameter overload read from.
    /// </summary>
    public class cUnitDataAccess<cUnit> : DataAccess<TStint<cUnitField>, cUnitField, cUnit>
              where cUnit : ObjectLayer.Schema.IcUnit, new()
    {
        #region Constructor

        public cUnitDataAccess()
        {
            // Only the table name is set here; every column name in the methods below comes from
            // GetFieldName with a cUnitField member.
            TableName = "cUnit";
        }

        #endregion

        #region Common Function

        /// <summary>
        /// Offers all 33 columns to AddCond with the same stint, so any column may appear in a
        /// filter; AddCond is given no type, so the DbType for each filter column comes from the
        /// matching line in SetParameter(IDataBase, TStint&lt;cUnitField&gt;).
        /// </summary>
        protected override void AddConds(BaseSqlBuilder SqlBuilder, TStint<cUnitField> stint)
        {
            AddCond(SqlBuilder, stint, cUnitField.UnitId);
            AddCond(SqlBuilder, stint, cUnitField.uName);
            AddCond(SqlBuilder, stint, cUnitField.uShortName);
            AddCond(SqlBuilder, stint, cUnitField.uNumber);
            AddCond(SqlBuilder, stint, cUnitField.uTaxID);
            // uBirthday is one of the three DateTime columns, with created and updated; the rest
            // here are strings, ints or flags as typed in the parameter methods.
            AddCond(SqlBuilder, stint, cUnitField.uBirthday);
            AddCond(SqlBuilder, stint, cUnitField.uPresident);
            AddCond(SqlBuilder, stint, cUnitField.uContact1);
            AddCond(SqlBuilder, stint, cUnitField.uContact2);
            AddCond(SqlBuilder, stint, cUnitField.uContact3);
            AddCond(SqlBuilder, stint, cUnitField.uTel1);
            AddCond(SqlBuilder, stint, cUnitField.uTel2);
            AddCond(SqlBuilder, stint, cUnitField.uTel3);
            AddCond(SqlBuilder, stint, cUnitField.uFax1);
            AddCond(SqlBuilder, stint, cUnitField.uFax2);
            AddCond(SqlBuilder, stint, cUnitField.uFax3);
            AddCond(SqlBuilder, stint, cUnitField.uAddress1);
            AddCond(SqlBuilder, stint, cUnitField.uAddress2);
            AddCond(SqlBuilder, stint, cUnitField.uAddress3);
            AddCond(SqlBuilder, stint, cUnitField.uEMail1);
            AddCond(SqlBuilder, stint, cUnitField.uEMail2);
            AddCond(SqlBuilder, stint, cUnitField.uEMail3);
            AddCond(SqlBuilder, stint, cUnitField.uType);
            AddCond(SqlBuilder, stint, cUnitField.uSort);
            AddCond(SqlBuilder, stint, cUnitField.uNotDisable);
            AddCond(SqlBuilder, stint, cUnitField.uDisable);
            AddCond(SqlBuilder, stint, cUnitField.uNoImport);
            AddCond(SqlBuilder, stint, cUnitField.uMemo);
            AddCond(SqlBuilder, stint, cUnitField.sysMemo);
            AddCond(SqlBuilder, stint, cUnitField.creater);
            AddCond(SqlBuilder, stint, cUnitField.created);
            AddCond(SqlBuilder, stint, cUnitField.updater);
            AddCond(SqlBuilder, stint, cUnitField.updated);
        }

        /// <summary>
        /// Binds parameters for the conditions AddConds adds, reading values from the stint rather
        /// than from an object; each column's DbType here must match the one the object overload
        /// uses for it.
        /// </summary>
        protected override void SetParameter(IDataBase DBBase, TStint<cUnitField> stint)
        {
            SetParameter(DBBase, stint, cUnitField.UnitId, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uName, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uShortName, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uNumber, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uTaxID, DbType.String);
            // DateTime is used for uBirthday, created and updated only; Int32 for uType and uSort;
            // Boolean for uNotDisable, uDisable and uNoImport; String for every other column.
            SetParameter(DBBase, stint, cUnitField.uBirthday, DbType.DateTime);
            SetParameter(DBBase, stint, cUnitField.uPresident, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uContact1, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uContact2, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uContact3, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uTel1, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uTel2, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uTel3, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uFax1, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uFax2, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uFax3, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uAddress1, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uAddress2, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uAddress3, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uEMail1, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uEMail2, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uEMail3, DbType.String);
            SetParameter(DBBase, stint, cUnitField.uType, DbType.Int32);
            SetParameter(DBBase, stint, cUnitField.uSort, DbType.Int32);
            SetParameter(DBBase, stint, cUnitField.uNotDisable, DbType.Boolean);
            SetParameter(DBBase, stint, cUnitField.uDisable, DbType.Boolean);
            SetParameter(DBBase, stint, cUnitField.uNoImport, DbType.Boolean);
            SetParameter(DBBase, stint, cUnitField.uMemo, DbType.String);
            SetParameter(DBBase, stint, cUnitField.sysMemo, DbType.String);
            SetParameter(DBBase, stint, cUnitField.creater, DbType.String);
            SetParameter(DBBase, stint, cUnitField.created, DbType.DateTime);
            SetParameter(DBBase, stint, cUnitField.updater, DbType.String);
            SetParameter(DBBase, stint, cUnitField.updated, DbType.DateTime);
        }

        /// <summary>
        /// Binds one data parameter per column from an object, replacing the in-memory markers for
        /// "no value" before the value reaches the database.
        /// </summary>
        protected override void SetParameter(IDataBase DBBase, cUnit obj)
        {
            // UnitId and uName fall back to an empty string when null, while the optional text
            // columns below fall back to DBNull; for example, a null uName is stored as '' but a
            // null uShortName is stored as NULL.
            SetParameter(DBBase, cUnitField.UnitId, DbType.String, (obj.UnitId ?? ""));
            SetParameter(DBBase, cUnitField.uName, DbType.String, (obj.uName ?? ""));
            // The cast "DBNull.Value as object" gives the ?? operator a common type, because
            // string and DBNull have none of their own.
            SetParameter(DBBase, cUnitField.uShortName, DbType.String, (obj.uShortName ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uNumber, DbType.String, (obj.uNumber ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uTaxID, DbType.String, (obj.uTaxID ?? DBNull.Value as object));
            // DateTime.MinValue is the fallback ExtractObjectFromReader passes for uBirthday, so a
            // birthday read back as that value is written as DBNull rather than as a real date.
            SetParameter(DBBase, cUnitField.uBirthday, DbType.DateTime, (obj.uBirthday != DateTime.MinValue ? obj.uBirthday : DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uPresident, DbType.String, (obj.uPresident ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uContact1, DbType.String, (obj.uContact1 ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uContact2, DbType.String, (obj.uContact2 ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uContact3, DbType.String, (obj.uContact3 ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uTel1, DbType.String, (obj.uTel1 ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uTel2, DbType.String, (obj.uTel2 ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uTel3, DbType.String, (obj.uTel3 ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uFax1, DbType.String, (obj.uFax1 ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uFax2, DbType.String, (obj.uFax2 ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uFax3, DbType.String, (obj.uFax3 ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uAddress1, DbType.String, (obj.uAddress1 ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uAddress2, DbType.String, (obj.uAddress2 ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uAddress3, DbType.String, (obj.uAddress3 ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uEMail1, DbType.String, (obj.uEMail1 ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uEMail2, DbType.String, (obj.uEMail2 ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.uEMail3, DbType.String, (obj.uEMail3 ?? DBNull.Value as object));
            // int.MinValue is the fallback the reader passes for uType and uSort; when a property
            // still holds it, an empty string is passed as the value in place of the number, still
            // declared as Int32.
            SetParameter(DBBase, cUnitField.uType, DbType.Int32, (obj.uType != int.MinValue ? obj.uType : ""));
            SetParameter(DBBase, cUnitField.uSort, DbType.Int32, (obj.uSort != int.MinValue ? obj.uSort : ""));
            // Both branches yield the property's own value, so each flag is sent as it stands; a
            // false flag is written as false, never as DBNull.
            SetParameter(DBBase, cUnitField.uNotDisable, DbType.Boolean, (obj.uNotDisable ? obj.uNotDisable : false));
            SetParameter(DBBase, cUnitField.uDisable, DbType.Boolean, (obj.uDisable ? obj.uDisable : false));
            SetParameter(DBBase, cUnitField.uNoImport, DbType.Boolean, (obj.uNoImport ? obj.uNoImport : false));
            SetParameter(DBBase, cUnitField.uMemo, DbType.String, (obj.uMemo ?? DBNull.Value as object));
            SetParameter(DBBase, cUnitField.sysMemo, DbType.String, (obj.sysMemo ?? DBNull.Value as object));
            // creater and updater follow the same empty-string fallback as UnitId and uName, not
            // the DBNull used for the optional text columns.
            SetParameter(DBBase, cUnitField.creater, DbType.String, (obj.creater ?? ""));
            // Unlike uBirthday, a created or updated value equal to DateTime.MinValue is passed as
            // an empty string, not DBNull, still declared as DateTime.
            SetParameter(DBBase, cUnitField.created, DbType.DateTime, (obj.created != DateTime.MinValue ? obj.created : ""));
            SetParameter(DBBase, cUnitField.updater, DbType.String, (obj.updater ?? ""));
            SetParameter(DBBase, cUnitField.updated, DbType.DateTime, (obj.updated != DateTime.MinValue ? obj.updated : ""));
        }

        #endregion

        #region Base AddDataField

        /// <summary>
        /// Lists the 33 columns an update statement writes, UnitId included, in the same order as
        /// the other lists; the row being updated is chosen separately by AddUpdateKeyField.
        /// </summary>
        protected override void AddDataField(UpdateSqlBuilder SqlBuilder)
        {
            // UnitId is written as data as well as used as the key, so an update sends it twice:
            // once as a data parameter and once under the key parameter name.
            SqlBuilder.AddDataField(GetFieldName(cUnitField.UnitId));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uName));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uShortName));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uNumber));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uTaxID));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uBirthday));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uPresident));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uContact1));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uContact2));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uContact3));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uTel1));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uTel2));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uTel3));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uFax1));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uFax2));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uFax3));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uAddress1));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uAddress2));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uAddress3));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uEMail1));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uEMail2));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uEMail3));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uType));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uSort));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uNotDisable));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uDisable));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uNoImport));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.uMemo));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.sysMemo));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.creater));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.created));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.updater));
            SqlBuilder.AddDataField(GetFieldName(cUnitField.updated));
        }

        #endregion

        #region Base ExtractObjectFromReader

        /// <summary>
        /// Builds one cUnit per row and returns them in reader order; it reads forward only and
        /// does not close or dispose the reader.
        /// </summary>
        public override Collection<cUnit> ExtractObjectFromReader(IDataReader Reader)
        {
            Collection<cUnit> collection = new Collection<cUnit>();
            // Reads until Read returns false, so a reader with no rows yields an empty collection,
            // not null.
            while (Reader.Read())
            {
                // A fresh object per row keeps rows from sharing state; it relies on the new()
                // constraint on the type parameter.
                cUnit obj = new cUnit();

                // Each column is looked up by the name GetFieldName returns, so that name must
                // match a column in the result set for every one of the 33 fields.
                obj.UnitId = ParentSys.ToString(Reader[GetFieldName(cUnitField.UnitId)]);
                obj.uName = ParentSys.ToString(Reader[GetFieldName(cUnitField.uName)]);
                obj.uShortName = ParentSys.ToString(Reader[GetFieldName(cUnitField.uShortName)]);
                obj.uNumber = ParentSys.ToString(Reader[GetFieldName(cUnitField.uNumber)]);
                obj.uTaxID = ParentSys.ToString(Reader[GetFieldName(cUnitField.uTaxID)]);
                // DateTime.MinValue is given as the fallback for uBirthday, created and updated,
                // the marker that SetParameter(IDataBase, cUnit) checks for when writing.
                obj.uBirthday = ParentSys.ToDateTime(Reader[GetFieldName(cUnitField.uBirthday)], DateTime.MinValue);
                obj.uPresident = ParentSys.ToString(Reader[GetFieldName(cUnitField.uPresident)]);
                obj.uContact1 = ParentSys.ToString(Reader[GetFieldName(cUnitField.uContact1)]);
                obj.uContact2 = ParentSys.ToString(Reader[GetFieldName(cUnitField.uContact2)]);
                obj.uContact3 = ParentSys.ToString(Reader[GetFieldName(cUnitField.uContact3)]);
                obj.uTel1 = ParentSys.ToString(Reader[GetFieldName(cUnitField.uTel1)]);
                obj.uTel2 = ParentSys.ToString(Reader[GetFieldName(cUnitField.uTel2)]);
                obj.uTel3 = ParentSys.ToString(Reader[GetFieldName(cUnitField.uTel3)]);
                obj.uFax1 = ParentSys.ToString(Reader[GetFieldName(cUnitField.uFax1)]);
                obj.uFax2 = ParentSys.ToString(Reader[GetFieldName(cUnitField.uFax2)]);
                obj.uFax3 = ParentSys.ToString(Reader[GetFieldName(cUnitField.uFax3)]);
                obj.uAddress1 = ParentSys.ToString(Reader[GetFieldName(cUnitField.uAddress1)]);
                obj.uAddress2 = ParentSys.ToString(Reader[GetFieldName(cUnitField.uAddress2)]);
                obj.uAddress3 = ParentSys.ToString(Reader[GetFieldName(cUnitField.uAddress3)]);
                obj.uEMail1 = ParentSys.ToString(Reader[GetFieldName(cUnitField.uEMail1)]);
                obj.uEMail2 = ParentSys.ToString(Reader[GetFieldName(cUnitField.uEMail2)]);
                obj.uEMail3 = ParentSys.ToString(Reader[GetFieldName(cUnitField.uEMail3)]);
                // int.MinValue is the fallback for uType and uSort, matching the value the object
                // overload of SetParameter checks before writing.
                obj.uType = ParentSys.ToInt32(Reader[GetFieldName(cUnitField.uType)], int.MinValue);
                obj.uSort = ParentSys.ToInt32(Reader[GetFieldName(cUnitField.uSort)], int.MinValue);
                // The three flags fall back to false, which the object overload then writes as
                // false rather than DBNull.
                obj.uNotDisable = ParentSys.ToBoolean(Reader[GetFieldName(cUnitField.uNotDisable)], false);
                obj.uDisable = ParentSys.ToBoolean(Reader[GetFieldName(cUnitField.uDisable)], false);
                obj.uNoImport = ParentSys.ToBoolean(Reader[GetFieldName(cUnitField.uNoImport)], false);
                obj.uMemo = ParentSys.ToString(Reader[GetFieldName(cUnitField.uMemo)]);
                obj.sysMemo = ParentSys.ToString(Reader[GetFieldName(cUnitField.sysMemo)]);
                obj.creater = ParentSys.ToString(Reader[GetFieldName(cUnitField.creater)]);
                obj.created = ParentSys.ToDateTime(Reader[GetFieldName(cUnitField.created)], DateTime.MinValue);
                obj.updater = ParentSys.ToString(Reader[GetFieldName(cUnitField.updater)]);
                obj.updated = ParentSys.ToDateTime(Reader[GetFieldName(cUnitField.updated)], DateTime.MinValue);

                // Each object is added only after all 33 columns are assigned, so the collection
                // never holds a partly filled row.
                collection.Add(obj);
            }
            return collection;
        }

        #endregion

        /// <summary>
        /// UnitId is the only key column, so an update touches every row whose UnitId equals the
        /// key value; no other column narrows the match.
        /// </summary>
        protected override void AddUpdateKeyField(UpdateSqlBuilder SqlBuilder)
        {
            // The key field is added under the same GetFieldName name the data columns use; its
            // value is bound separately in SetUpdateKeyParameter under the name GetKeyParamName
            // returns.
            SqlBuilder.AddKeyField(GetFieldName(cUnitField.UnitId));
        }
        protected override void SetUpdateKeyParameter(IDataBase DBBase, cUnit obj)
        {
            // A null UnitId is sent as an empty string, as the data parameter for the same column
            // writes it, so a record saved with a null UnitId is matched by a later update.
            DBBase.SetParameter(GetKeyParamName(cUnitField.UnitId), DbType.String, (obj.UnitId ?? ""));
        }
    }
    #endregion
}
