/*
 * Maps rows of the cItems table, 29 columns from ItemId to updated, to and from objects of the
 * type parameter by overriding hooks of the shared DataAccess base. Filter values from a TStint
 * are bound column by column, followed by a like parameter. Object values are bound under
 * per-column rules for unset values, and the same 29 columns are listed as update data. Reading
 * walks an IDataReader, builds one object per row and can stop early at ResultCount. Unlike the
 * item-point accessor, it registers no update key columns and binds no key parameters.
 */
using vPOSCoreDataAccess.ObjectLayer.Schema;
using PioLibraryCore.Data.SqlBuilder.InteSqlBuilder;
using PioLibraryCore.DataAccessLayer;
using PioLibraryCore.DataAccessLayer.Schema;
using System;
using System.Collections.ObjectModel;
using System.Data;
using PioLibraryCore;

#nullable disable

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// The type parameter is named cItems and must implement IcItems of itself and have a
    /// parameterless constructor, so ExtractObjectFromReader can create one object per row with
    /// new.
    /// </summary>
    public class cItemsDataAccess<cItems> : DataAccess<TStint<cItemsField>, cItemsField, cItems>
       where cItems : IcItems<cItems>, new()
    {
        public cItemsDataAccess()
            : base()
        {
            // Sets the inherited TableName, the only per-instance setup this accessor does.
            TableName = "cItems";
        }
        protected override void AddConds(BaseSqlBuilder SqlBuilder, TStint<cItemsField> stint)
        {
            // Conditions come from the overload that takes only the builder and the stint, not
            // from one AddCond call per column as in the item-point accessor, so that overload
            // decides which columns reach the condition list.
            AddCond(SqlBuilder, stint);
        }

        protected override void SetParameter(IDataBase DBBase, TStint<cItemsField> stint)
        {
            // Each call pairs a column with the DbType its parameter is bound as. These types
            // match the ParentSys converters used when reading; for example iSort is bound as
            // Int32 here and read with ToInt32.
            SetParameter(DBBase, stint, cItemsField.ItemId, DbType.String);
            SetParameter(DBBase, stint, cItemsField.OrgId, DbType.String);
            SetParameter(DBBase, stint, cItemsField.ParentId, DbType.String);
            SetParameter(DBBase, stint, cItemsField.iNumber, DbType.String);
            SetParameter(DBBase, stint, cItemsField.iModel, DbType.String);
            SetParameter(DBBase, stint, cItemsField.iPNCode, DbType.String);
            SetParameter(DBBase, stint, cItemsField.iBarcode, DbType.String);
            SetParameter(DBBase, stint, cItemsField.iName, DbType.String);
            SetParameter(DBBase, stint, cItemsField.iName2, DbType.String);
            SetParameter(DBBase, stint, cItemsField.iBrandID, DbType.String);
            SetParameter(DBBase, stint, cItemsField.iBrand, DbType.String);
            SetParameter(DBBase, stint, cItemsField.iSort, DbType.Int32);
            SetParameter(DBBase, stint, cItemsField.iUnit, DbType.String);
            SetParameter(DBBase, stint, cItemsField.iPriceBase, DbType.Double);
            SetParameter(DBBase, stint, cItemsField.iPrice, DbType.Double);
            SetParameter(DBBase, stint, cItemsField.iPrice2, DbType.Double);
            SetParameter(DBBase, stint, cItemsField.iPrice3, DbType.Double);
            SetParameter(DBBase, stint, cItemsField.iPrice4, DbType.Double);
            SetParameter(DBBase, stint, cItemsField.iPrice5, DbType.Double);
            SetParameter(DBBase, stint, cItemsField.iPrice6, DbType.Double);
            SetParameter(DBBase, stint, cItemsField.iSPQ, DbType.Int32);
            SetParameter(DBBase, stint, cItemsField.iSNControl, DbType.Int32);
            SetParameter(DBBase, stint, cItemsField.iType, DbType.Int32);
            SetParameter(DBBase, stint, cItemsField.iDel, DbType.Boolean);
            SetParameter(DBBase, stint, cItemsField.iNoImport, DbType.Boolean);
            SetParameter(DBBase, stint, cItemsField.iMemo, DbType.String);
            SetParameter(DBBase, stint, cItemsField.sysMemo, DbType.String);
            SetParameter(DBBase, stint, cItemsField.updater, DbType.String);
            SetParameter(DBBase, stint, cItemsField.updated, DbType.DateTime);
            // SetLikeParameter runs last, after all 29 column bindings, and receives the same
            // stint.
            SetLikeParameter(DBBase, stint);
        }
        /* SetParameter */
        protected override void SetParameter(IDataBase DBBase, cItems obj)
        {
            // Text columns follow two rules. ItemId, OrgId, ParentId, iNumber, iName and updater
            // send an empty string when null. iModel, iPNCode, iBarcode, iName2, iBrandID, iBrand,
            // iUnit, iMemo and sysMemo send DBNull.Value, so only this second group can be written
            // as SQL NULL through this method.
            SetParameter(DBBase, cItemsField.ItemId, DbType.String, ((obj.ItemId != null)) ? obj.ItemId : "", StintType.None);
            SetParameter(DBBase, cItemsField.OrgId, DbType.String, ((obj.OrgId != null)) ? obj.OrgId : "", StintType.None);
            SetParameter(DBBase, cItemsField.ParentId, DbType.String, ((obj.ParentId != null)) ? obj.ParentId : "", StintType.None);
            SetParameter(DBBase, cItemsField.iNumber, DbType.String, ((obj.iNumber != null)) ? obj.iNumber : "", StintType.None);
            SetParameter(DBBase, cItemsField.iModel, DbType.String, ((obj.iModel == null) ? DBNull.Value : (object)obj.iModel), StintType.None);
            SetParameter(DBBase, cItemsField.iPNCode, DbType.String, ((obj.iPNCode == null) ? DBNull.Value : (object)obj.iPNCode), StintType.None);
            SetParameter(DBBase, cItemsField.iBarcode, DbType.String, ((obj.iBarcode == null) ? DBNull.Value : (object)obj.iBarcode), StintType.None);
            SetParameter(DBBase, cItemsField.iName, DbType.String, ((obj.iName != null)) ? obj.iName : "", StintType.None);
            SetParameter(DBBase, cItemsField.iName2, DbType.String, ((obj.iName2 == null) ? DBNull.Value : (object)obj.iName2), StintType.None);
            SetParameter(DBBase, cItemsField.iBrandID, DbType.String, ((obj.iBrandID == null) ? DBNull.Value : (object)obj.iBrandID), StintType.None);
            SetParameter(DBBase, cItemsField.iBrand, DbType.String, ((obj.iBrand == null) ? DBNull.Value : (object)obj.iBrand), StintType.None);
            // Numeric and date columns use their type's MinValue as the unset marker, so a value
            // equal to int.MinValue, double.MinValue or DateTime.MinValue is not sent as itself.
            SetParameter(DBBase, cItemsField.iSort, DbType.Int32, ((obj.iSort != int.MinValue)) ? obj.iSort : "", StintType.None);
            SetParameter(DBBase, cItemsField.iUnit, DbType.String, ((obj.iUnit == null) ? DBNull.Value : (object)obj.iUnit), StintType.None);
            SetParameter(DBBase, cItemsField.iPriceBase, DbType.Double, ((obj.iPriceBase != double.MinValue)) ? obj.iPriceBase : "", StintType.None);
            SetParameter(DBBase, cItemsField.iPrice, DbType.Double, ((obj.iPrice != double.MinValue)) ? obj.iPrice : "", StintType.None);
            SetParameter(DBBase, cItemsField.iPrice2, DbType.Double, ((obj.iPrice2 != double.MinValue)) ? obj.iPrice2 : "", StintType.None);
            // For iPrice3 through iPrice6 an unset price becomes DBNull.Value and is written as
            // NULL. For example, iPrice4 set to double.MinValue binds NULL, while iPrice4 set to 0
            // binds 0.
            SetParameter(DBBase, cItemsField.iPrice3, DbType.Double, ((obj.iPrice3 != double.MinValue)) ? obj.iPrice3 : DBNull.Value, StintType.None);
            SetParameter(DBBase, cItemsField.iPrice4, DbType.Double, ((obj.iPrice4 != double.MinValue)) ? obj.iPrice4 : DBNull.Value, StintType.None);
            SetParameter(DBBase, cItemsField.iPrice5, DbType.Double, ((obj.iPrice5 != double.MinValue)) ? obj.iPrice5 : DBNull.Value, StintType.None);
            SetParameter(DBBase, cItemsField.iPrice6, DbType.Double, ((obj.iPrice6 != double.MinValue)) ? obj.iPrice6 : DBNull.Value, StintType.None);
            SetParameter(DBBase, cItemsField.iSPQ, DbType.Int32, ((obj.iSPQ != int.MinValue)) ? obj.iSPQ : "", StintType.None);
            SetParameter(DBBase, cItemsField.iSNControl, DbType.Int32, ((obj.iSNControl != int.MinValue)) ? obj.iSNControl : "", StintType.None);
            SetParameter(DBBase, cItemsField.iType, DbType.Int32, ((obj.iType != int.MinValue)) ? obj.iType : "", StintType.None);
            SetParameter(DBBase, cItemsField.iDel, DbType.Boolean, ((obj.iDel)) ? obj.iDel : "", StintType.None);
            SetParameter(DBBase, cItemsField.iNoImport, DbType.Boolean, ((obj.iNoImport)) ? obj.iNoImport : "", StintType.None);
            SetParameter(DBBase, cItemsField.iMemo, DbType.String, ((obj.iMemo == null) ? DBNull.Value : (object)obj.iMemo), StintType.None);
            SetParameter(DBBase, cItemsField.sysMemo, DbType.String, ((obj.sysMemo == null) ? DBNull.Value : (object)obj.sysMemo), StintType.None);
            SetParameter(DBBase, cItemsField.updater, DbType.String, ((obj.updater != null)) ? obj.updater : "", StintType.None);
            // A default(DateTime) equals DateTime.MinValue, so an updated value left at its
            // default counts as unset here.
            SetParameter(DBBase, cItemsField.updated, DbType.DateTime, ((obj.updated != DateTime.MinValue)) ? obj.updated : "", StintType.None);
        }
        protected override void AddDataField(UpdateSqlBuilder SqlBuilder)
        {
            // Lists the same 29 columns in the same order as both SetParameter overloads and the
            // reader; keep all four lists in step when a column is added or removed.
            SqlBuilder.AddDataField(GetFieldName(cItemsField.ItemId));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.OrgId));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.ParentId));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iNumber));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iModel));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iPNCode));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iBarcode));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iName));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iName2));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iBrandID));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iBrand));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iSort));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iUnit));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iPriceBase));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iPrice));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iPrice2));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iPrice3));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iPrice4));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iPrice5));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iPrice6));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iSPQ));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iSNControl));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iType));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iDel));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iNoImport));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.iMemo));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.sysMemo));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.updater));
            SqlBuilder.AddDataField(GetFieldName(cItemsField.updated));
        }

        public override Collection<cItems> ExtractObjectFromReader(IDataReader Reader)
        {
            Collection<cItems> Objs = new Collection<cItems>();
            while (Reader.Read())
            {
                // Every row reads all 29 columns by name, so the query behind the reader has to
                // select each of them.
                cItems Obj = new cItems();
                Obj.ItemId = ParentSys.ToString(Reader[GetFieldName(cItemsField.ItemId)]);
                Obj.OrgId = ParentSys.ToString(Reader[GetFieldName(cItemsField.OrgId)]);
                Obj.ParentId = ParentSys.ToString(Reader[GetFieldName(cItemsField.ParentId)]);
                Obj.iNumber = ParentSys.ToString(Reader[GetFieldName(cItemsField.iNumber)]);
                Obj.iModel = ParentSys.ToString(Reader[GetFieldName(cItemsField.iModel)]);
                Obj.iPNCode = ParentSys.ToString(Reader[GetFieldName(cItemsField.iPNCode)]);
                Obj.iBarcode = ParentSys.ToString(Reader[GetFieldName(cItemsField.iBarcode)]);
                Obj.iName = ParentSys.ToString(Reader[GetFieldName(cItemsField.iName)]);
                Obj.iName2 = ParentSys.ToString(Reader[GetFieldName(cItemsField.iName2)]);
                Obj.iBrandID = ParentSys.ToString(Reader[GetFieldName(cItemsField.iBrandID)]);
                Obj.iBrand = ParentSys.ToString(Reader[GetFieldName(cItemsField.iBrand)]);
                Obj.iSort = ParentSys.ToInt32(Reader[GetFieldName(cItemsField.iSort)]);
                Obj.iUnit = ParentSys.ToString(Reader[GetFieldName(cItemsField.iUnit)]);
                Obj.iPriceBase = ParentSys.ToDouble(Reader[GetFieldName(cItemsField.iPriceBase)]);
                Obj.iPrice = ParentSys.ToDouble(Reader[GetFieldName(cItemsField.iPrice)]);
                Obj.iPrice2 = ParentSys.ToDouble(Reader[GetFieldName(cItemsField.iPrice2)]);
                Obj.iPrice3 = ParentSys.ToDouble(Reader[GetFieldName(cItemsField.iPrice3)]);
                Obj.iPrice4 = ParentSys.ToDouble(Reader[GetFieldName(cItemsField.iPrice4)]);
                Obj.iPrice5 = ParentSys.ToDouble(Reader[GetFieldName(cItemsField.iPrice5)]);
                Obj.iPrice6 = ParentSys.ToDouble(Reader[GetFieldName(cItemsField.iPrice6)]);
                Obj.iSPQ = ParentSys.ToInt32(Reader[GetFieldName(cItemsField.iSPQ)]);
                Obj.iSNControl = ParentSys.ToInt32(Reader[GetFieldName(cItemsField.iSNControl)]);
                Obj.iType = ParentSys.ToInt32(Reader[GetFieldName(cItemsField.iType)]);
                // iDel and iNoImport are read through ToBoolean, the counterpart of their
                // DbType.Boolean binding.
                Obj.iDel = ParentSys.ToBoolean(Reader[GetFieldName(cItemsField.iDel)]);
                Obj.iNoImport = ParentSys.ToBoolean(Reader[GetFieldName(cItemsField.iNoImport)]);
                Obj.iMemo = ParentSys.ToString(Reader[GetFieldName(cItemsField.iMemo)]);
                Obj.sysMemo = ParentSys.ToString(Reader[GetFieldName(cItemsField.sysMemo)]);
                Obj.updater = ParentSys.ToString(Reader[GetFieldName(cItemsField.updater)]);
                Obj.updated = ParentSys.ToDateTime(Reader[GetFieldName(cItemsField.updated)]);
                Objs.Add(Obj);
                // ResultCount caps how many rows become objects. A negative value reads to the
                // end; otherwise the loop stops once that many objects are collected. For example,
                // ResultCount 10 over a 25-row reader returns 10 objects and leaves the other 15
                // rows unread.
                if (ResultCount >= 0 && Objs.Count >= ResultCount)
                {
                    break;
                }
            }
            return Objs;

        }
        /// <summary>
        /// Registers no key column, unlike the item-point accessor, which keys on ItemId and
        /// PointId.
        /// </summary>
        protected override void AddUpdateKeyField(UpdateSqlBuilder SqlBuilder)
        {
        }

        /// <summary>
        /// Binds no key parameters, matching the empty key-field list above.
        /// </summary>
        protected override void SetUpdateKeyParameter(IDataBase DBBase, cItems obj)
        {
        }
    }
}
