/*
 * Maps cUnitMember objects to the "cUnitMember" table by filling in the hooks of the generic
 * DataAccess base class. Writes flow through SetParameter(obj), which turns null strings and
 * MinValue dates or numbers into empty strings or DBNull. Reads flow back through
 * ExtractObjectFromReader, which builds one object per row with ParentSys converters. The same
 * twelve columns appear in the same order in the condition, parameter, update-field and reader
 * hooks, so a new column has to be added to each of them. Updates are keyed on UnitMemberId alone,
 * and results are ordered by umSort.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using PioLibraryCore;
using PioLibraryCore.Data.SqlBuilder.InteSqlBuilder;
using PioLibraryCore.DataAccessLayer;
using PioLibraryCore.DataAccessLayer.Schema;
using vPOSCoreDataAccess.ObjectLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// cUnitMember的DataAccess。
    /// </summary>
    public class cUnitMemberDataAccess<cUnitMember> : DataAccess<TStint<cUnitMemberField>, cUnitMemberField, cUnitMember> where cUnitMember : IcUnitMember, new()
    {
        public cUnitMemberDataAccess()
        {
            // The table name is set once at construction, before any hook can build SQL.
            TableName = "cUnitMember";
        }


        /// <summary>
        /// Adds one condition call per column for the given stint, so any of the twelve fields can
        /// be used when filtering.
        /// </summary>
        protected override void AddConds(BaseSqlBuilder SqlBuilder, TStint<cUnitMemberField> stint)
        {
            AddCond(SqlBuilder, stint, cUnitMemberField.UnitMemberId);
            AddCond(SqlBuilder, stint, cUnitMemberField.UnitId);
            AddCond(SqlBuilder, stint, cUnitMemberField.umName);
            AddCond(SqlBuilder, stint, cUnitMemberField.umTel);
            AddCond(SqlBuilder, stint, cUnitMemberField.umBirthday);
            AddCond(SqlBuilder, stint, cUnitMemberField.umSort);
            AddCond(SqlBuilder, stint, cUnitMemberField.umDisable);
            AddCond(SqlBuilder, stint, cUnitMemberField.umDisableTime);
            AddCond(SqlBuilder, stint, cUnitMemberField.umMemo);
            AddCond(SqlBuilder, stint, cUnitMemberField.sysMemo);
            AddCond(SqlBuilder, stint, cUnitMemberField.updater);
            AddCond(SqlBuilder, stint, cUnitMemberField.updated);
        }


        /// <summary>
        /// These declared types must match the object-based overload below: text columns as String,
        /// umBirthday, umDisableTime and updated as DateTime, umSort as Int32 and umDisable as
        /// Boolean.
        /// </summary>
        protected override void SetParameter(IDataBase DBBase, TStint<cUnitMemberField> stint)
        {
            SetParameter(DBBase, stint, cUnitMemberField.UnitMemberId, DbType.String);
            SetParameter(DBBase, stint, cUnitMemberField.UnitId, DbType.String);
            SetParameter(DBBase, stint, cUnitMemberField.umName, DbType.String);
            SetParameter(DBBase, stint, cUnitMemberField.umTel, DbType.String);
            SetParameter(DBBase, stint, cUnitMemberField.umBirthday, DbType.DateTime);
            SetParameter(DBBase, stint, cUnitMemberField.umSort, DbType.Int32);
            SetParameter(DBBase, stint, cUnitMemberField.umDisable, DbType.Boolean);
            SetParameter(DBBase, stint, cUnitMemberField.umDisableTime, DbType.DateTime);
            SetParameter(DBBase, stint, cUnitMemberField.umMemo, DbType.String);
            SetParameter(DBBase, stint, cUnitMemberField.sysMemo, DbType.String);
            SetParameter(DBBase, stint, cUnitMemberField.updater, DbType.String);
            SetParameter(DBBase, stint, cUnitMemberField.updated, DbType.DateTime);
        }


        protected override void SetParameter(IDataBase DBBase, cUnitMember obj)
        {
            // Null key and text values are written as an empty string, not DBNull, so a member
            // with no UnitId is stored with "" in that column.
            SetParameter(DBBase, cUnitMemberField.UnitMemberId, DbType.String, obj.UnitMemberId != null ? obj.UnitMemberId : "");
            SetParameter(DBBase, cUnitMemberField.UnitId, DbType.String, obj.UnitId != null ? obj.UnitId : "");
            SetParameter(DBBase, cUnitMemberField.umName, DbType.String, obj.umName != null ? obj.umName : "");
            SetParameter(DBBase, cUnitMemberField.umTel, DbType.String, obj.umTel != null ? obj.umTel : "");
            // DateTime.MinValue marks an unset birthday, which is written as DBNull.
            SetParameter(DBBase, cUnitMemberField.umBirthday, DbType.DateTime, obj.umBirthday != DateTime.MinValue ? obj.umBirthday : DBNull.Value);
            // Int32.MinValue marks an unset sort value; it is replaced by an empty string while
            // the parameter stays typed as Int32.
            SetParameter(DBBase, cUnitMemberField.umSort, DbType.Int32, obj.umSort != Int32.MinValue ? obj.umSort : "");
            // Only true is sent as a value; when umDisable is false the column receives DBNull.
            SetParameter(DBBase, cUnitMemberField.umDisable, DbType.Boolean, obj.umDisable == true ? obj.umDisable : DBNull.Value);
            SetParameter(DBBase, cUnitMemberField.umDisableTime, DbType.DateTime, obj.umDisableTime != DateTime.MinValue ? obj.umDisableTime : DBNull.Value);
            // The two memo columns differ from the other text fields: null becomes DBNull rather
            // than "".
            SetParameter(DBBase, cUnitMemberField.umMemo, DbType.String, obj.umMemo == null ? (object)DBNull.Value : obj.umMemo);
            SetParameter(DBBase, cUnitMemberField.sysMemo, DbType.String, obj.sysMemo == null ? (object)DBNull.Value : obj.sysMemo);
            SetParameter(DBBase, cUnitMemberField.updater, DbType.String, obj.updater != null ? obj.updater : "");
            // An unset updated time of DateTime.MinValue is replaced by an empty string, unlike
            // the other two dates, which get DBNull.
            SetParameter(DBBase, cUnitMemberField.updated, DbType.DateTime, obj.updated != DateTime.MinValue ? obj.updated : "");
            return;
        }


        /// <summary>
        /// Lists the columns an update writes, including UnitMemberId, which is also the key added
        /// in AddUpdateKeyField.
        /// </summary>
        protected override void AddDataField(UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddDataField(GetFieldName(cUnitMemberField.UnitMemberId));
            SqlBuilder.AddDataField(GetFieldName(cUnitMemberField.UnitId));
            SqlBuilder.AddDataField(GetFieldName(cUnitMemberField.umName));
            SqlBuilder.AddDataField(GetFieldName(cUnitMemberField.umTel));
            SqlBuilder.AddDataField(GetFieldName(cUnitMemberField.umBirthday));
            SqlBuilder.AddDataField(GetFieldName(cUnitMemberField.umSort));
            SqlBuilder.AddDataField(GetFieldName(cUnitMemberField.umDisable));
            SqlBuilder.AddDataField(GetFieldName(cUnitMemberField.umDisableTime));
            SqlBuilder.AddDataField(GetFieldName(cUnitMemberField.umMemo));
            SqlBuilder.AddDataField(GetFieldName(cUnitMemberField.sysMemo));
            SqlBuilder.AddDataField(GetFieldName(cUnitMemberField.updater));
            SqlBuilder.AddDataField(GetFieldName(cUnitMemberField.updated));
            return;
        }


        /// <summary>
        /// Reads until the reader is exhausted, so an empty result gives an empty collection and
        /// never null; each column is looked up by the name GetFieldName returns, so the query must
        /// return all twelve.
        /// </summary>
        public override Collection<cUnitMember> ExtractObjectFromReader(IDataReader Reader)
        {
            Collection<cUnitMember> result = new Collection<cUnitMember>();
            while (Reader.Read())
            {
                cUnitMember obj = new cUnitMember();
                obj.UnitMemberId = ParentSys.ToString(Reader[GetFieldName(cUnitMemberField.UnitMemberId)]);
                obj.UnitId = ParentSys.ToString(Reader[GetFieldName(cUnitMemberField.UnitId)]);
                obj.umName = ParentSys.ToString(Reader[GetFieldName(cUnitMemberField.umName)]);
                obj.umTel = ParentSys.ToString(Reader[GetFieldName(cUnitMemberField.umTel)]);
                obj.umBirthday = ParentSys.ToDateTime(Reader[GetFieldName(cUnitMemberField.umBirthday)]);
                obj.umSort = ParentSys.ToInt32(Reader[GetFieldName(cUnitMemberField.umSort)]);
                obj.umDisable = ParentSys.ToBoolean(Reader[GetFieldName(cUnitMemberField.umDisable)]);
                obj.umDisableTime = ParentSys.ToDateTime(Reader[GetFieldName(cUnitMemberField.umDisableTime)]);
                obj.umMemo = ParentSys.ToString(Reader[GetFieldName(cUnitMemberField.umMemo)]);
                obj.sysMemo = ParentSys.ToString(Reader[GetFieldName(cUnitMemberField.sysMemo)]);
                obj.updater = ParentSys.ToString(Reader[GetFieldName(cUnitMemberField.updater)]);
                obj.updated = ParentSys.ToDateTime(Reader[GetFieldName(cUnitMemberField.updated)]);
                result.Add(obj);
            }
            return result;
        }


        /// <summary>
        /// Updates match rows on UnitMemberId only.
        /// </summary>
        protected override void AddUpdateKeyField(UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddKeyField(GetFieldName(cUnitMemberField.UnitMemberId));
            return;
        }


        protected override void SetUpdateKeyParameter(IDataBase DBBase, cUnitMember obj)
        {
            // Here a null id becomes DBNull, while the data parameter for the same field turns
            // null into "". With UnitMemberId null, the written value is "" but the key parameter
            // is DBNull.
            DBBase.SetParameter(GetKeyParamName(cUnitMemberField.UnitMemberId), DbType.String, obj.UnitMemberId == null ? (object)DBNull.Value : obj.UnitMemberId);
            return;
        }


        protected override void AddOrderField(SelectSqlBuilder SqlBuilder)
        {
            // Results are sorted by umSort, and no other field breaks ties.
            SqlBuilder.AddOrder(GetFieldName(cUnitMemberField.umSort));
            return;
        }
    }
}
