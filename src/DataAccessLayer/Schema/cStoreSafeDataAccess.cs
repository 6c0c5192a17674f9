/*
 * Maps rows of the cStoreSafe table to and from objects of the caller's IcStoreSafe type for the
 * DataAccess base class, in the same shape as cStoreDataAccess. Filter conditions and parameters
 * cover ItemId, UnitId, SafeQuantity, ssNoImport and sysMemo. Updates write all five columns and
 * match rows on ItemId and UnitId. Reads build one new object per reader row. On write, null
 * identifiers and an unset SafeQuantity become empty strings, and a null sysMemo becomes a
 * database null.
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
    /// The type parameter named cStoreSafe is the caller's concrete row type; new() is required
    /// because ExtractObjectFromReader creates one object per row.
    /// </summary>
    public class cStoreSafeDataAccess<cStoreSafe> : DataAccess<TStint<cStoreSafeField>, cStoreSafeField, cStoreSafe>
        where cStoreSafe : IcStoreSafe, new()
    {

        public cStoreSafeDataAccess()
        {
            TableName = "cStoreSafe";
        }

        /// <summary>
        /// Same five columns, in the same order, as the stint SetParameter overload below; keep the
        /// two lists in step when adding a column.
        /// </summary>
        protected override void AddConds(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.BaseSqlBuilder SqlBuilder, TStint<cStoreSafeField> stint)
        {
            AddCond(SqlBuilder, stint, cStoreSafeField.ItemId);
            AddCond(SqlBuilder, stint, cStoreSafeField.UnitId);
            AddCond(SqlBuilder, stint, cStoreSafeField.SafeQuantity);
            AddCond(SqlBuilder, stint, cStoreSafeField.ssNoImport);
            AddCond(SqlBuilder, stint, cStoreSafeField.sysMemo);
        }

        protected override void SetParameter(IDataBase DBBase, TStint<cStoreSafeField> stint)
        {
            SetParameter(DBBase, stint, cStoreSafeField.ItemId, DbType.String);
            SetParameter(DBBase, stint, cStoreSafeField.UnitId, DbType.String);
            SetParameter(DBBase, stint, cStoreSafeField.SafeQuantity, DbType.Double);
            // ssNoImport is the only Boolean column; SafeQuantity is bound as Double and the rest
            // as strings.
            SetParameter(DBBase, stint, cStoreSafeField.ssNoImport, DbType.Boolean);
            SetParameter(DBBase, stint, cStoreSafeField.sysMemo, DbType.String);
        }

        protected override void SetParameter(IDataBase DBBase, cStoreSafe obj)
        {
            // A null ItemId or UnitId is written as an empty string, not a database null.
            SetParameter(DBBase, cStoreSafeField.ItemId, DbType.String, (obj.ItemId != null) ? obj.ItemId : "", StintType.Unknown);
            SetParameter(DBBase, cStoreSafeField.UnitId, DbType.String, (obj.UnitId != null) ? obj.UnitId : "", StintType.Unknown);
            // double.MinValue marks an unset SafeQuantity and is replaced by an empty string; any
            // other value, 0 included, is passed as a double.
            SetParameter(DBBase, cStoreSafeField.SafeQuantity, DbType.Double, (obj.SafeQuantity != double.MinValue) ? (object)obj.SafeQuantity : "", StintType.Unknown);
            // True is passed as the bool true and false as the integer 0, both under
            // DbType.Boolean, so the bound object's type depends on the flag.
            SetParameter(DBBase, cStoreSafeField.ssNoImport, DbType.Boolean, (obj.ssNoImport) ? (object)obj.ssNoImport : 0, StintType.Unknown);
            // Unlike the identifiers, a null sysMemo is written as a database null.
            SetParameter(DBBase, cStoreSafeField.sysMemo, DbType.String, (obj.sysMemo != null) ? (object)obj.sysMemo : DBNull.Value, StintType.Unknown);

        }

        protected override void AddDataField(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddDataField(GetFieldName(cStoreSafeField.ItemId));
            SqlBuilder.AddDataField(GetFieldName(cStoreSafeField.UnitId));
            SqlBuilder.AddDataField(GetFieldName(cStoreSafeField.SafeQuantity));
            SqlBuilder.AddDataField(GetFieldName(cStoreSafeField.ssNoImport));
            SqlBuilder.AddDataField(GetFieldName(cStoreSafeField.sysMemo));
        }

        /// <summary>
        /// Loops until Read returns false, so no rows give an empty collection; the reader stays
        /// open for the caller.
        /// </summary>
        public override Collection<cStoreSafe> ExtractObjectFromReader(IDataReader Reader)
        {
            Collection<cStoreSafe> Col = new Collection<cStoreSafe>();

            while (Reader.Read())
            {
                cStoreSafe obj = new cStoreSafe();

                obj.ItemId = ParentSys.ToString(Reader[GetFieldName(cStoreSafeField.ItemId)]);
                obj.UnitId = ParentSys.ToString(Reader[GetFieldName(cStoreSafeField.UnitId)]);
                obj.SafeQuantity = ParentSys.ToDouble(Reader[GetFieldName(cStoreSafeField.SafeQuantity)]);
                // The flag goes through ParentSys.ToBoolean; the other columns are read by name
                // with the matching ParentSys converter.
                obj.ssNoImport = ParentSys.ToBoolean(Reader[GetFieldName(cStoreSafeField.ssNoImport)]);
                obj.sysMemo = ParentSys.ToString(Reader[GetFieldName(cStoreSafeField.sysMemo)]);

                Col.Add(obj);
            }

            return Col;
        }

        /// <summary>
        /// Updates match on the ItemId and UnitId pair; SafeQuantity, ssNoImport and sysMemo are
        /// only written, never matched.
        /// </summary>
        protected override void AddUpdateKeyField(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddKeyField(GetFieldName(cStoreSafeField.ItemId));
            SqlBuilder.AddKeyField(GetFieldName(cStoreSafeField.UnitId));
        }

        /// <summary>
        /// Binds the two key values that AddUpdateKeyField listed, under the key parameter names
        /// rather than the data parameter names.
        /// </summary>
        protected override void SetUpdateKeyParameter(IDataBase DBBase, cStoreSafe obj)
        {

            // A null key is bound as an empty string, as the insert path writes a null identifier,
            // so a row saved with a null ItemId or UnitId is matched.
            DBBase.SetParameter(GetKeyParamName(cStoreSafeField.ItemId), DbType.String, (obj.ItemId != null) ? obj.ItemId : "");
            DBBase.SetParameter(GetKeyParamName(cStoreSafeField.UnitId), DbType.String, (obj.UnitId != null) ? obj.UnitId : "");

        }
    }
}
