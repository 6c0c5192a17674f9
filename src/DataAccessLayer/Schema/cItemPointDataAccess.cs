/*
 * Maps rows of the cItemPoint table to and from objects of the type parameter by overriding hooks
 * of the shared DataAccess base. The same four columns, ItemId, PointSpent, PointVal and PointId,
 * are added as filter conditions, bound from a filter or from an object, listed as update data and
 * read back row by row. ItemId and PointId also serve as the update key, whose parameters are
 * bound separately from the data parameters.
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
    /// The type parameter is named cItemPoint and must implement IcItemPoint and have a
    /// parameterless constructor, so ExtractObjectFromReader can create one object per row with
    /// new.
    /// </summary>
    public class cItemPointDataAccess<cItemPoint> : DataAccess<TStint<cItemPointField>, cItemPointField, cItemPoint>
       where cItemPoint : IcItemPoint, new()
    {
        public cItemPointDataAccess()
            : base()
        {
            TableName = "cItemPoint";
        }
        protected override void AddConds(BaseSqlBuilder SqlBuilder, TStint<cItemPointField> stint)
        {
            // Conditions are added one per column in this fixed order, and the stint overload of
            // SetParameter binds the same four columns.
            AddCond(SqlBuilder, stint, cItemPointField.ItemId);
            AddCond(SqlBuilder, stint, cItemPointField.PointSpent);
            AddCond(SqlBuilder, stint, cItemPointField.PointVal);
            AddCond(SqlBuilder, stint, cItemPointField.PointId);
        }

        protected override void SetParameter(IDataBase DBBase, TStint<cItemPointField> stint)
        {
            SetParameter(DBBase, stint, cItemPointField.ItemId, DbType.String);
            SetParameter(DBBase, stint, cItemPointField.PointSpent, DbType.Double);
            SetParameter(DBBase, stint, cItemPointField.PointVal, DbType.Double);
            SetParameter(DBBase, stint, cItemPointField.PointId, DbType.String);
        }
        /* SetParameter */
        protected override void SetParameter(IDataBase DBBase, cItemPoint obj)
        {
            // A null string is sent as empty text rather than DBNull, while the two doubles use
            // double.MinValue as their unset marker.
            SetParameter(DBBase, cItemPointField.ItemId, DbType.String, ((obj.ItemId != null)) ? obj.ItemId : "", StintType.None);
            SetParameter(DBBase, cItemPointField.PointSpent, DbType.Double, ((obj.PointSpent != double.MinValue)) ? obj.PointSpent : "", StintType.None);
            SetParameter(DBBase, cItemPointField.PointVal, DbType.Double, ((obj.PointVal != double.MinValue)) ? obj.PointVal : "", StintType.None);
            SetParameter(DBBase, cItemPointField.PointId, DbType.String, ((obj.PointId != null)) ? obj.PointId : "", StintType.None);
        }
        protected override void AddDataField(UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddDataField(GetFieldName(cItemPointField.ItemId));
            SqlBuilder.AddDataField(GetFieldName(cItemPointField.PointSpent));
            SqlBuilder.AddDataField(GetFieldName(cItemPointField.PointVal));
            SqlBuilder.AddDataField(GetFieldName(cItemPointField.PointId));
        }

        public override Collection<cItemPoint> ExtractObjectFromReader(IDataReader Reader)
        {
            Collection<cItemPoint> Objs = new Collection<cItemPoint>();
            while (Reader.Read())
            {
                cItemPoint Obj = new cItemPoint();
                // Every row is read with no ResultCount limit; each column is looked up by the
                // name from GetFieldName and converted through ParentSys.
                Obj.ItemId = ParentSys.ToString(Reader[GetFieldName(cItemPointField.ItemId)]);
                Obj.PointSpent = ParentSys.ToDouble(Reader[GetFieldName(cItemPointField.PointSpent)]);
                Obj.PointVal = ParentSys.ToDouble(Reader[GetFieldName(cItemPointField.PointVal)]);
                Obj.PointId = ParentSys.ToString(Reader[GetFieldName(cItemPointField.PointId)]);
                Objs.Add(Obj);
            }
            return Objs;

        }
        protected override void AddUpdateKeyField(UpdateSqlBuilder SqlBuilder)
        {
            // ItemId and PointId are the two key columns given to the update builder.
            SqlBuilder.AddKeyField(GetFieldName(cItemPointField.ItemId));
            SqlBuilder.AddKeyField(GetFieldName(cItemPointField.PointId));
        }

        protected override void SetUpdateKeyParameter(IDataBase DBBase, cItemPoint obj)
        {
            // Key values are bound under GetKeyParamName names, apart from the data parameters,
            // and a null key becomes DBNull.Value instead of the empty string that SetParameter
            // uses.
            DBBase.SetParameter(GetKeyParamName(cItemPointField.ItemId), DbType.String, ((obj.ItemId == null) ? DBNull.Value : (object)obj.ItemId));
            DBBase.SetParameter(GetKeyParamName(cItemPointField.PointId), DbType.String, ((obj.PointId == null) ? DBNull.Value : (object)obj.PointId));
        }
    }
}
