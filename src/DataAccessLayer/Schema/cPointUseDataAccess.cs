/*
 * Maps rows of the cPointUse table to objects of the generic type cPointUse, which must implement
 * IcPointUse and have a parameterless constructor. Each override is a hook that the DataAccess
 * base calls. AddConds and the stint SetParameter build and fill filter conditions. AddDataField
 * and the object SetParameter list and fill the five written columns, and ExtractObjectFromReader
 * rebuilds objects row by row. AddUpdateKeyField and SetUpdateKeyParameter use ItemId alone as the
 * update key. null, int.MinValue and double.MinValue mark absent values in both directions.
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
    /// Inside this class the type parameter named cPointUse hides any class of that name, so it
    /// means whichever IcPointUse implementation the caller supplies.
    /// </summary>
    public class cPointUseDataAccess<cPointUse> : DataAccess<TStint<cPointUseField>, cPointUseField, cPointUse> where cPointUse : vPOSCoreDataAccess.ObjectLayer.Schema.IcPointUse, new()
    {
        public cPointUseDataAccess()
        {
            // The overrides below supply only column names, so the table name is set once here.
            TableName = "cPointUse";
        }

        protected override void AddConds(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.BaseSqlBuilder SqlBuilder, PioLibraryCore.DataAccessLayer.TStint<cPointUseField> stint)
        {
            // Every column is offered as a condition, and AddCond receives the stint, which
            // decides which of the five columns take part.
            AddCond(SqlBuilder, stint, cPointUseField.ItemId);
            AddCond(SqlBuilder, stint, cPointUseField.UseType);
            AddCond(SqlBuilder, stint, cPointUseField.UsePoints);
            AddCond(SqlBuilder, stint, cPointUseField.ChangeQuantity);
            AddCond(SqlBuilder, stint, cPointUseField.ChangeItem);
        }

        protected override void SetParameter(PioLibraryCore.IDataBase DBBase, PioLibraryCore.DataAccessLayer.TStint<cPointUseField> stint)
        {
            // The types here match the columns: ItemId and ChangeItem are text, UseType is an
            // integer, and UsePoints and ChangeQuantity are doubles.
            SetParameter(DBBase, stint, cPointUseField.ItemId, System.Data.DbType.String);
            SetParameter(DBBase, stint, cPointUseField.UseType, System.Data.DbType.Int32);
            SetParameter(DBBase, stint, cPointUseField.UsePoints, System.Data.DbType.Double);
            SetParameter(DBBase, stint, cPointUseField.ChangeQuantity, System.Data.DbType.Double);
            SetParameter(DBBase, stint, cPointUseField.ChangeItem, System.Data.DbType.String);
        }

        protected override void SetParameter(PioLibraryCore.IDataBase DBBase, cPointUse obj)
        {
            SetParameter(DBBase, cPointUseField.ItemId, System.Data.DbType.String, obj.ItemId != null ? obj.ItemId : "");
            // int.MinValue marks an unset UseType, which is then sent as an empty string instead
            // of a number.
            SetParameter(DBBase, cPointUseField.UseType, System.Data.DbType.Int32, obj.UseType != int.MinValue ? (object)obj.UseType : "");
            // Each double column that still holds double.MinValue, the marker written on read,
            // goes out as an empty string, so a UsePoints of 50 goes out as 50.
            SetParameter(DBBase, cPointUseField.UsePoints, System.Data.DbType.Double, obj.UsePoints != double.MinValue ? (object)obj.UsePoints : "");
            SetParameter(DBBase, cPointUseField.ChangeQuantity, System.Data.DbType.Double, obj.ChangeQuantity != double.MinValue ? (object)obj.ChangeQuantity : "");
            SetParameter(DBBase, cPointUseField.ChangeItem, System.Data.DbType.String, obj.ChangeItem != null ? obj.ChangeItem : "");
        }

        protected override void AddDataField(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.UpdateSqlBuilder SqlBuilder)
        {
            // ItemId is written as a data column even though it is also the update key.
            SqlBuilder.AddDataField(GetFieldName<cPointUseField>(cPointUseField.ItemId));
            SqlBuilder.AddDataField(GetFieldName<cPointUseField>(cPointUseField.UseType));
            SqlBuilder.AddDataField(GetFieldName<cPointUseField>(cPointUseField.UsePoints));
            SqlBuilder.AddDataField(GetFieldName<cPointUseField>(cPointUseField.ChangeQuantity));
            SqlBuilder.AddDataField(GetFieldName<cPointUseField>(cPointUseField.ChangeItem));
        }

        public override Collection<cPointUse> ExtractObjectFromReader(System.Data.IDataReader Reader)
        {
            Collection<cPointUse> list = new Collection<cPointUse>();
            while (Reader.Read())
            {
                cPointUse obj = new cPointUse();
                // The fallbacks passed to ParentSys, null for text and the MinValue values for
                // numbers, are exactly the markers that SetParameter later turns into empty
                // strings.
                obj.ItemId = ParentSys.ToString(Reader[GetFieldName<cPointUseField>(cPointUseField.ItemId)], null);
                obj.UseType = ParentSys.ToInt32(Reader[GetFieldName<cPointUseField>(cPointUseField.UseType)], int.MinValue);
                obj.UsePoints = ParentSys.ToDouble(Reader[GetFieldName<cPointUseField>(cPointUseField.UsePoints)], double.MinValue);
                obj.ChangeQuantity = ParentSys.ToDouble(Reader[GetFieldName<cPointUseField>(cPointUseField.ChangeQuantity)], double.MinValue);
                obj.ChangeItem = ParentSys.ToString(Reader[GetFieldName<cPointUseField>(cPointUseField.ChangeItem)], null);
                list.Add(obj);
            }
            return list;
        }

        protected override void AddUpdateKeyField(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.UpdateSqlBuilder SqlBuilder)
        {
            // Only ItemId is the update key, so each update is matched to rows by ItemId alone.
            SqlBuilder.AddKeyField(GetFieldName<cPointUseField>(cPointUseField.ItemId));
        }

        protected override void SetUpdateKeyParameter(PioLibraryCore.IDataBase DBBase, cPointUse obj)
        {
            // An ItemId of null is sent to the key parameter as DBNull, whereas the data parameter
            // sends it as an empty string.
            DBBase.SetParameter(GetKeyParamName<cPointUseField>(cPointUseField.ItemId), System.Data.DbType.String, obj.ItemId == null ? (object)System.DBNull.Value : obj.ItemId);
        }
    }
}
