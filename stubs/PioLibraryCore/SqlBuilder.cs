// Stand-in for the maker's PioLibraryCore, which can't be had: the SQL text builders that
// vPOSCoreDataAccess uses. Values go in as @parameters named after their fields.
using System.Collections.Generic;

namespace PioLibraryCore.Data.SqlBuilder.InteSqlBuilder
{
    /// <summary>
    /// A statement on one table with conditions joined by AND.
    /// </summary>
    public abstract class BaseSqlBuilder
    {
        protected readonly string TableName;
        protected readonly List<string> DataFields = new List<string>();
        private readonly List<string> conditions = new List<string>();

        protected BaseSqlBuilder(string tableName)
        {
            TableName = tableName;
        }

        public void AddCond(string condition)
        {
            conditions.Add(condition);
        }

        /// <summary>Adds a column, or for a select an expression; a select with none gives *.</summary>
        public void AddDataField(string field)
        {
            DataFields.Add(field);
        }

        protected string WhereText => conditions.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conditions);
    }

    public class SelectSqlBuilder : BaseSqlBuilder
    {
        private readonly List<string> orders = new List<string>();

        public SelectSqlBuilder(string tableName) : base(tableName) { }

        public void AddOrder(string field)
        {
            orders.Add(field);
        }

        public string GetSelectSqlText()
        {
            var fields = DataFields.Count == 0 ? "*" : string.Join(", ", DataFields);
            var order = orders.Count == 0 ? "" : " ORDER BY " + string.Join(", ", orders);
            return $"SELECT {fields} FROM [{TableName}]{WhereText}{order}";
        }
    }

    public class UpdateSqlBuilder : BaseSqlBuilder
    {
        /// <summary>Key parameters take this prefix, apart from the data parameter of the same field.</summary>
        internal const string KeyParameterPrefix = "Key_";

        private readonly List<string> keyFields = new List<string>();

        public UpdateSqlBuilder(string tableName) : base(tableName) { }

        public void AddKeyField(string field)
        {
            keyFields.Add(field);
        }

        public string GetInsertSqlText()
        {
            return $"INSERT INTO [{TableName}] ([{string.Join("], [", DataFields)}]) VALUES (@{string.Join(", @", DataFields)})";
        }

        public string GetUpdateSqlText()
        {
            var sets = DataFields.ConvertAll(f => $"[{f}] = @{f}");
            var keys = keyFields.ConvertAll(f => $"[{f}] = @{KeyParameterPrefix}{f}");
            return $"UPDATE [{TableName}] SET {string.Join(", ", sets)} WHERE {string.Join(" AND ", keys)}";
        }

        public string GetDeleteSqlText()
        {
            return $"DELETE FROM [{TableName}]{WhereText}";
        }
    }
}
