/*
 * Maps rows of the cOffersLevel table to objects of the generic type cOffersLevel, which must
 * implement IcOffersLevel and have a parameterless constructor. Each override is a hook that the
 * DataAccess base calls. AddConds and the stint SetParameter build and fill filter conditions.
 * AddDataField and the object SetParameter list and fill the columns that are written.
 * AddUpdateKeyField and SetUpdateKeyParameter name and fill the row key, and
 * ExtractObjectFromReader turns result rows back into objects. The same four columns appear in the
 * same order in every list, and null, int.MinValue and double.MinValue mark an absent value on
 * both the read and the write paths.
 */
using PioLibraryCore.DataAccessLayer.Schema;
using PioLibraryCore.DataAccessLayer;
using PioLibraryCore;
using System;
using PioLibraryCore.Data.SqlBuilder.InteSqlBuilder;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using System.Collections.ObjectModel;
namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// Inside this class the type parameter named cOffersLevel hides any class of that name, so it
    /// means whichever IcOffersLevel implementation the caller supplies.
    /// </summary>
    public class cOffersLevelDataAccess<cOffersLevel> : DataAccess<TStint<cOffersLevelField>, cOffersLevelField, cOffersLevel> where cOffersLevel : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersLevel, new()
    {
        public cOffersLevelDataAccess()
        {
            // The overrides below supply only column names, so the table name set here is the only
            // place this class names its table.
            TableName = "cOffersLevel";
        }

        protected override void AddConds(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.BaseSqlBuilder SqlBuilder, PioLibraryCore.DataAccessLayer.TStint<cOffersLevelField> stint)
        {
            // Every column is offered as a condition, and the stint is passed along, so AddCond
            // decides which of the four columns actually filter.
            AddCond(SqlBuilder, stint, cOffersLevelField.OffersId);
            AddCond(SqlBuilder, stint, cOffersLevelField.Level);
            AddCond(SqlBuilder, stint, cOffersLevelField.OffersVal);
            AddCond(SqlBuilder, stint, cOffersLevelField.ItemId);
        }

        protected override void SetParameter(PioLibraryCore.IDataBase DBBase, PioLibraryCore.DataAccessLayer.TStint<cOffersLevelField> stint)
        {
            // The column order and database types here follow AddConds: OffersId and ItemId are
            // text, Level is an integer and OffersVal is a double.
            SetParameter(DBBase, stint, cOffersLevelField.OffersId, System.Data.DbType.String);
            SetParameter(DBBase, stint, cOffersLevelField.Level, System.Data.DbType.Int32);
            SetParameter(DBBase, stint, cOffersLevelField.OffersVal, System.Data.DbType.Double);
            SetParameter(DBBase, stint, cOffersLevelField.ItemId, System.Data.DbType.String);
        }

        protected override void SetParameter(PioLibraryCore.IDataBase DBBase, cOffersLevel obj)
        {
            SetParameter(DBBase, cOffersLevelField.OffersId, System.Data.DbType.String, obj.OffersId != null ? obj.OffersId : "");
            // int.MinValue is the unset marker that ExtractObjectFromReader stores, so an unset
            // Level is sent as an empty string rather than a number, while a Level of 3 is sent as
            // 3.
            SetParameter(DBBase, cOffersLevelField.Level, System.Data.DbType.Int32, obj.Level != int.MinValue ? (object)obj.Level : "");
            // An OffersVal of double.MinValue is unset and goes out as an empty string, the same
            // way as Level.
            SetParameter(DBBase, cOffersLevelField.OffersVal, System.Data.DbType.Double, obj.OffersVal != double.MinValue ? (object)obj.OffersVal : "");
            SetParameter(DBBase, cOffersLevelField.ItemId, System.Data.DbType.String, obj.ItemId != null ? obj.ItemId : "");
        }

        protected override void AddDataField(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.UpdateSqlBuilder SqlBuilder)
        {
            // The key columns OffersId and Level are listed here as data fields as well as key
            // fields.
            SqlBuilder.AddDataField(GetFieldName<cOffersLevelField>(cOffersLevelField.OffersId));
            SqlBuilder.AddDataField(GetFieldName<cOffersLevelField>(cOffersLevelField.Level));
            SqlBuilder.AddDataField(GetFieldName<cOffersLevelField>(cOffersLevelField.OffersVal));
            SqlBuilder.AddDataField(GetFieldName<cOffersLevelField>(cOffersLevelField.ItemId));
        }

        public override Collection<cOffersLevel> ExtractObjectFromReader(System.Data.IDataReader Reader)
        {
            Collection<cOffersLevel> list = new Collection<cOffersLevel>();
            while (Reader.Read())
            {
                cOffersLevel obj = new cOffersLevel();
                // The second argument is the fallback given to ParentSys; null and the MinValue
                // values are the same markers that the write methods test for.
                obj.OffersId = ParentSys.ToString(Reader[GetFieldName<cOffersLevelField>(cOffersLevelField.OffersId)], null);
                obj.Level = ParentSys.ToInt32(Reader[GetFieldName<cOffersLevelField>(cOffersLevelField.Level)], int.MinValue);
                obj.OffersVal = ParentSys.ToDouble(Reader[GetFieldName<cOffersLevelField>(cOffersLevelField.OffersVal)], double.MinValue);
                obj.ItemId = ParentSys.ToString(Reader[GetFieldName<cOffersLevelField>(cOffersLevelField.ItemId)], null);
                list.Add(obj);
            }
            return list;
        }

        protected override void AddUpdateKeyField(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.UpdateSqlBuilder SqlBuilder)
        {
            // OffersId and Level together identify the row to update, and SetUpdateKeyParameter
            // fills the same two key parameters.
            SqlBuilder.AddKeyField(GetFieldName<cOffersLevelField>(cOffersLevelField.OffersId));
            SqlBuilder.AddKeyField(GetFieldName<cOffersLevelField>(cOffersLevelField.Level));
        }

        protected override void SetUpdateKeyParameter(PioLibraryCore.IDataBase DBBase, cOffersLevel obj)
        {
            // Unlike the data parameters, an unset key value is sent as DBNull rather than as an
            // empty string.
            DBBase.SetParameter(GetKeyParamName<cOffersLevelField>(cOffersLevelField.OffersId), System.Data.DbType.String, obj.OffersId == null ? (object)System.DBNull.Value : obj.OffersId);
            DBBase.SetParameter(GetKeyParamName<cOffersLevelField>(cOffersLevelField.Level), System.Data.DbType.Int32, obj.Level != int.MinValue ? (object)obj.Level : System.DBNull.Value);
        }
    }
}
