using System;
using System.Collections.Generic;
using System.IO;
using PioLibraryCore;

namespace vPOSCoreDataAccess.Tests
{
    /// <summary>
    /// A new SQLite file of a test's own, removed afterwards.
    /// </summary>
    public abstract class TestDatabase : IDisposable
    {
        protected readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");

        /// <summary>Runs a query on the file through its own connection and gives the first column of each row.</summary>
        protected List<object> Query(string sql)
        {
            using var db = new TSQLite32(Path);
            db.SelectText = sql;
            using var reader = db.ExecuteReader();
            var values = new List<object>();
            while (reader.Read())
            {
                values.Add(reader[0]);
            }
            return values;
        }

        public virtual void Dispose()
        {
            File.Delete(Path);
        }
    }
}
