// Stand-in for the maker's PioLibraryCore, which can't be had: the base of a data model on one
// SQLite connection, with the schema version kept in the database file (PRAGMA user_version).
using System;
using System.Globalization;
using PioLibraryCore.Data.SqlBuilder.InteSqlBuilder;

namespace PioLibraryCore.DataAccessLayer
{
    public abstract class SQLiteDataAccess : IDisposable
    {
        protected SQLiteDataAccess(IDataBase DBBase)
        {
            this.DBBase = DBBase;
        }

        public IDataBase DBBase { get; }

        /// <summary>The schema version stored in the database file; "0" for a new file.</summary>
        public string DataBaseVersion
        {
            get
            {
                DBBase.SelectText = "PRAGMA user_version";
                return ParentSys.ToString(DBBase.ExecuteScalar(), "0");
            }
        }

        public void UpgradeDataBaseVersion(string version)
        {
            // PRAGMA takes no parameters, so the version goes in as a parsed integer.
            DBBase.UpDateText = "PRAGMA user_version = " + int.Parse(version, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            DBBase.ExecuteNonQuery();
        }

        protected abstract void CheckDbVersion(IDataBase DBBase);

        public SelectSqlBuilder CreateSelectBuilder(string tableName)
        {
            return new SelectSqlBuilder(tableName);
        }

        public UpdateSqlBuilder CreateUpdateSqlBuilder(string tableName)
        {
            return new UpdateSqlBuilder(tableName);
        }

        /// <summary>Closes DBBase.</summary>
        public void Dispose()
        {
            DBBase.Dispose();
        }
    }
}
