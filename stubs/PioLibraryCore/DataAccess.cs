// Stand-in for the maker's PioLibraryCore, which can't be had: the table-access base classes
// that the cXxxDataAccess classes of vPOSCoreDataAccess are written on, run through IDataBase.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using PioLibraryCore.Data.SqlBuilder.InteSqlBuilder;
using PioLibraryCore.DataAccessLayer.Schema;

namespace PioLibraryCore.DataAccessLayer.Schema
{
    public enum StintType
    {
        None,
        Unknown
    }
}

namespace PioLibraryCore.DataAccessLayer
{
    /// <summary>
    /// A set of conditions: one value a field, kept apart by the field's value, plus at most one
    /// keyword that any of several fields may contain.
    /// </summary>
    public class TStint<TField> where TField : struct, Enum
    {
        internal readonly Dictionary<TField, object> Values = new Dictionary<TField, object>();
        internal string LikeKeyword;
        internal TField[] LikeFields;

        /// <summary>Sets the value a field must equal; adding the field again replaces it.</summary>
        public void AddStint(TField field, object value)
        {
            Values[field] = value;
        }

        public void AddStintLike(string keyword, TField[] fields)
        {
            LikeKeyword = keyword;
            LikeFields = fields;
        }
    }

    /// <summary>
    /// Reads and writes the rows of one table as objects; the derived class names the table and
    /// maps the fields.
    /// </summary>
    public abstract class DataAccess<TStintType, TField, TObj> : IDisposable
        where TStintType : TStint<TField>
        where TField : struct, Enum
        where TObj : new()
    {
        private const string LikeParameterName = "LikeKeyword";

        public string TableName { get; protected set; }

        /// <summary>The most rows a read hands back; -1 for no limit.</summary>
        public int ResultCount { get; set; } = -1;

        protected abstract void AddConds(BaseSqlBuilder SqlBuilder, TStintType stint);
        protected abstract void SetParameter(IDataBase DBBase, TStintType stint);
        protected abstract void SetParameter(IDataBase DBBase, TObj obj);
        protected abstract void AddDataField(UpdateSqlBuilder SqlBuilder);
        public abstract Collection<TObj> ExtractObjectFromReader(IDataReader Reader);
        protected abstract void AddUpdateKeyField(UpdateSqlBuilder SqlBuilder);
        protected abstract void SetUpdateKeyParameter(IDataBase DBBase, TObj obj);

        protected virtual void AddOrderField(SelectSqlBuilder SqlBuilder) { }

        protected string GetFieldName(TField field) => Enum.GetName(field);
        protected string GetFieldName<T>(T field) where T : struct, Enum => Enum.GetName(field);
        protected string GetKeyParamName(TField field) => UpdateSqlBuilder.KeyParameterPrefix + GetFieldName(field);
        protected string GetKeyParamName<T>(T field) where T : struct, Enum => UpdateSqlBuilder.KeyParameterPrefix + GetFieldName(field);

        /// <summary>Adds the condition on one field when the stint holds a value for it.</summary>
        protected void AddCond(BaseSqlBuilder SqlBuilder, TStintType stint, TField field)
        {
            if (stint.Values.ContainsKey(field))
            {
                SqlBuilder.AddCond($"[{GetFieldName(field)}] = @{GetFieldName(field)}");
            }
        }

        /// <summary>Adds every condition the stint holds, the keyword one included.</summary>
        protected void AddCond(BaseSqlBuilder SqlBuilder, TStintType stint)
        {
            foreach (var field in stint.Values.Keys)
            {
                AddCond(SqlBuilder, stint, field);
            }
            if (stint.LikeFields != null)
            {
                SqlBuilder.AddCond("(" + string.Join(" OR ", stint.LikeFields.Select(f => $"[{GetFieldName(f)}] LIKE @{LikeParameterName}")) + ")");
            }
        }

        protected void SetParameter(IDataBase DBBase, TStintType stint, TField field, DbType type)
        {
            if (stint.Values.TryGetValue(field, out var value))
            {
                DBBase.SetParameter(GetFieldName(field), type, value);
            }
        }

        protected void SetLikeParameter(IDataBase DBBase, TStintType stint)
        {
            if (stint.LikeFields != null)
            {
                DBBase.SetParameter(LikeParameterName, DbType.String, "%" + stint.LikeKeyword + "%");
            }
        }

        protected void SetParameter(IDataBase DBBase, TField field, DbType type, object value, StintType stintType = StintType.None)
        {
            DBBase.SetParameter(GetFieldName(field), type, value);
        }

        /// <summary>True when a row was written, false when the statement fails.</summary>
        public bool InserObject(TObj obj, IDataBase DBBase)
        {
            var builder = new UpdateSqlBuilder(TableName);
            AddDataField(builder);
            DBBase.UpDateText = builder.GetInsertSqlText();
            SetParameter(DBBase, obj);
            return Execute(DBBase) > 0;
        }

        /// <summary>True when a row was written, false when the statement fails.</summary>
        public bool UpdateObject(TObj obj, IDataBase DBBase)
        {
            var builder = new UpdateSqlBuilder(TableName);
            AddDataField(builder);
            AddUpdateKeyField(builder);
            DBBase.UpDateText = builder.GetUpdateSqlText();
            SetParameter(DBBase, obj);
            SetUpdateKeyParameter(DBBase, obj);
            return Execute(DBBase) > 0;
        }

        /// <summary>True when the statement ran, also when no row matched.</summary>
        public bool DeleteObject(TStintType stint, IDataBase DBBase)
        {
            var builder = new UpdateSqlBuilder(TableName);
            AddConds(builder, stint);
            DBBase.UpDateText = builder.GetDeleteSqlText();
            SetParameter(DBBase, stint);
            return Execute(DBBase) >= 0;
        }

        private static int Execute(IDataBase DBBase)
        {
            try
            {
                return DBBase.ExecuteNonQuery();
            }
            catch (System.Data.Common.DbException)
            {
                return -1;
            }
        }

        /// <summary>Every row that matches the stint; an empty collection for none.</summary>
        public Collection<TObj> GetObjects(TStintType stint, IDataBase DBBase)
        {
            var builder = new SelectSqlBuilder(TableName);
            AddConds(builder, stint);
            AddOrderField(builder);
            DBBase.SelectText = builder.GetSelectSqlText();
            SetParameter(DBBase, stint);
            using var reader = DBBase.ExecuteReader();
            return ExtractObjectFromReader(reader);
        }

        /// <summary>The first row that matches the stint, or null.</summary>
        public TObj GetObject(TStintType stint, IDataBase DBBase)
        {
            return GetObjects(stint, DBBase).FirstOrDefault();
        }

        public bool CheckObject(TStintType stint, IDataBase DBBase)
        {
            return GetObjects(stint, DBBase).Count > 0;
        }

        /// <summary>Holds nothing of its own: the connection stays open for its owner.</summary>
        public void Dispose() { }
    }

    /// <summary>
    /// Saves collections through one TDataAccess on a connection that stays open for its owner.
    /// </summary>
    public class DataAccess<TDataAccess, TStintType, TField, TObj> : IDisposable
        where TDataAccess : DataAccess<TStintType, TField, TObj>, new()
        where TStintType : TStint<TField>, new()
        where TField : struct, Enum
        where TObj : new()
    {
        private readonly IDataBase DBBase;
        private readonly TDataAccess access = new TDataAccess();

        public DataAccess(IDataBase DBBase)
        {
            this.DBBase = DBBase;
        }

        public bool SaveObjects(Collection<TObj> objs, params (TField, Func<TObj, object>)[] keys)
        {
            return SaveObjects(objs, (obj, saved) => saved, keys);
        }

        /// <summary>
        /// Updates each object whose key values had a row before the call began and inserts the
        /// others; afterEach gives each object's result. True when every result is true.
        /// </summary>
        public bool SaveObjects(Collection<TObj> objs, Func<TObj, bool, bool> afterEach, params (TField Field, Func<TObj, object> Value)[] keys)
        {
            if (objs == null)
            {
                return true;
            }
            var existed = objs.Select(obj =>
            {
                var stint = new TStintType();
                foreach (var key in keys)
                {
                    stint.AddStint(key.Field, key.Value(obj));
                }
                return access.CheckObject(stint, DBBase);
            }).ToList();
            bool result = true;
            for (int i = 0; i < objs.Count; i++)
            {
                bool saved = existed[i] ? access.UpdateObject(objs[i], DBBase) : access.InserObject(objs[i], DBBase);
                result &= afterEach(objs[i], saved);
            }
            return result;
        }

        public bool DeleteObject(TStintType stint)
        {
            return access.DeleteObject(stint, DBBase);
        }

        /// <summary>Leaves the shared connection open.</summary>
        public void Dispose() { }
    }
}
