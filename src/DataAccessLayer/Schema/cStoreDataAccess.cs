/*
 * Maps rows of the cStore table to and from objects of the caller's IcStore type, supplying the
 * column-specific pieces that the DataAccess base class asks for. Filter conditions and their
 * parameters cover the same five columns in the same order. Updates write all five columns and
 * match rows on UnitId, ItemId and SerialNum. Reads turn each reader row into a new object. On
 * write, null text values become empty strings, except sPosition, which becomes a database null.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;

using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using PioLibraryCore.DataAccessLayer.Schema;

using vPOSCoreDataAccess.ObjectLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// The type parameter named cStore is the caller's concrete row type; it needs a parameterless
    /// constructor because ExtractObjectFromReader creates one object per row.
    /// </summary>
    public class cStoreDataAccess<cStore> : DataAccess<TStint<cStoreField>, cStoreField, cStore>
        where cStore : IcStore, new()
    {

        public cStoreDataAccess()
        {
            TableName = "cStore";
        }

        /// <summary>
        /// Lists the same five columns, in the same order, as the stint SetParameter overload
        /// below, so a column added to one should be added to the other.
        /// </summary>
        protected override void AddConds(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.BaseSqlBuilder SqlBuilder, TStint<cStoreField> stint)
        {
            AddCond(SqlBuilder, stint, cStoreField.UnitId);
            AddCond(SqlBuilder, stint, cStoreField.ItemId);
            AddCond(SqlBuilder, stint, cStoreField.SerialNum);
            AddCond(SqlBuilder, stint, cStoreField.Quantity);
            AddCond(SqlBuilder, stint, cStoreField.sPosition);
        }

        protected override void SetParameter(IDataBase DBBase, TStint<cStoreField> stint)
        {
            SetParameter(DBBase, stint, cStoreField.UnitId, DbType.String);
            SetParameter(DBBase, stint, cStoreField.ItemId, DbType.String);
            SetParameter(DBBase, stint, cStoreField.SerialNum, DbType.String);
            // Quantity is the only numeric column and is bound as Double; the other four are
            // strings.
            SetParameter(DBBase, stint, cStoreField.Quantity, DbType.Double);
            SetParameter(DBBase, stint, cStoreField.sPosition, DbType.String);
        }

        protected override void SetParameter(IDataBase DBBase, cStore obj)
        {
            // A null identifier is written as an empty string, so UnitId, ItemId and SerialNum are
            // not written as database null from here.
            SetParameter(DBBase, cStoreField.UnitId, DbType.String, (obj.UnitId != null) ? obj.UnitId : "", StintType.Unknown);
            SetParameter(DBBase, cStoreField.ItemId, DbType.String, (obj.ItemId != null) ? obj.ItemId : "", StintType.Unknown);
            SetParameter(DBBase, cStoreField.SerialNum, DbType.String, (obj.SerialNum != null) ? obj.SerialNum : "", StintType.Unknown);
            // double.MinValue is treated as no quantity and replaced by an empty string; any other
            // value, including 0, is passed as a double.
            SetParameter(DBBase, cStoreField.Quantity, DbType.Double, (obj.Quantity != double.MinValue) ? (object)obj.Quantity : "", StintType.Unknown);
            // Unlike the three identifiers, a null sPosition is written as a database null.
            SetParameter(DBBase, cStoreField.sPosition, DbType.String, (obj.sPosition != null) ? (object)obj.sPosition : DBNull.Value, StintType.Unknown);

        }

        /// <summary>
        /// All five columns, the key columns included, are listed as data fields for an update.
        /// </summary>
        protected override void AddDataField(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddDataField(GetFieldName(cStoreField.UnitId));
            SqlBuilder.AddDataField(GetFieldName(cStoreField.ItemId));
            SqlBuilder.AddDataField(GetFieldName(cStoreField.SerialNum));
            SqlBuilder.AddDataField(GetFieldName(cStoreField.Quantity));
            SqlBuilder.AddDataField(GetFieldName(cStoreField.sPosition));
        }

        /// <summary>
        /// Reads forward until Read returns false, so an empty result gives an empty collection;
        /// the reader is not closed here.
        /// </summary>
        public override Collection<cStore> ExtractObjectFromReader(IDataReader Reader)
        {
            Collection<cStore> Col = new Collection<cStore>();

            while (Reader.Read())
            {
                cStore obj = new cStore();

                // Columns are looked up by name, so their order in the query does not matter; the
                // ParentSys helpers convert each raw value to the property type.
                obj.UnitId = ParentSys.ToString(Reader[GetFieldName(cStoreField.UnitId)]);
                obj.ItemId = ParentSys.ToString(Reader[GetFieldName(cStoreField.ItemId)]);
                obj.SerialNum = ParentSys.ToString(Reader[GetFieldName(cStoreField.SerialNum)]);
                obj.Quantity = ParentSys.ToDouble(Reader[GetFieldName(cStoreField.Quantity)]);
                obj.sPosition = ParentSys.ToString(Reader[GetFieldName(cStoreField.sPosition)]);

                Col.Add(obj);
            }

            return Col;
        }

        /// <summary>
        /// Rows are matched on the three identifiers only; Quantity and sPosition are not part of
        /// the key.
        /// </summary>
        protected override void AddUpdateKeyField(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddKeyField(GetFieldName(cStoreField.UnitId));
            SqlBuilder.AddKeyField(GetFieldName(cStoreField.ItemId));
            SqlBuilder.AddKeyField(GetFieldName(cStoreField.SerialNum));
        }

        protected override void SetUpdateKeyParameter(IDataBase DBBase, cStore obj)
        {

            // Null key values are bound as database null here, while the object SetParameter
            // overload writes null identifiers as empty strings.
            DBBase.SetParameter(GetKeyParamName(cStoreField.UnitId), DbType.String, (obj.UnitId != null) ? (object)obj.UnitId : DBNull.Value);
            DBBase.SetParameter(GetKeyParamName(cStoreField.ItemId), DbType.String, (obj.ItemId != null) ? (object)obj.ItemId : DBNull.Value);
            DBBase.SetParameter(GetKeyParamName(cStoreField.SerialNum), DbType.String, (obj.SerialNum != null) ? (object)obj.SerialNum : DBNull.Value);

        }
    }
}
