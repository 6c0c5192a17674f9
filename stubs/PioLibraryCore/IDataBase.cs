// Stand-in for the maker's PioLibraryCore, which can't be had: the database connection that
// vPOSCoreDataAccess runs its SQL through, working on a real SQLite file via Microsoft.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.Sqlite;

namespace PioLibraryCore
{
    /// <summary>
    /// One connection with one pending command: setting SelectText or UpDateText starts a new
    /// command and drops the parameters set before.
    /// </summary>
    public interface IDataBase : IDisposable
    {
        string SelectText { get; set; }
        string UpDateText { get; set; }
        /// <summary>Binds a parameter of the pending command; name is given without the marker.</summary>
        void SetParameter(string name, DbType type, object value);
        /// <summary>Runs SelectText and gives the first column of the first row.</summary>
        object ExecuteScalar();
        /// <summary>Runs SelectText and gives its rows.</summary>
        IDataReader ExecuteReader();
        /// <summary>Runs UpDateText and gives the number of rows changed.</summary>
        int ExecuteNonQuery();
        bool BeginTransaction();
        void Commit();
        void Rollback();
    }

    /// <summary>
    /// The IDataBase on a SQLite file, created when missing. Commands run inside an open
    /// transaction join it.
    /// </summary>
    public class TSQLite32 : IDataBase
    {
        private readonly SqliteConnection connection;
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        private SqliteTransaction transaction;
        private string selectText;
        private string upDateText;

        public TSQLite32(string path)
        {
            connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
            connection.Open();
        }

        public string SelectText
        {
            get => selectText;
            set { selectText = value; parameters.Clear(); }
        }

        public string UpDateText
        {
            get => upDateText;
            set { upDateText = value; parameters.Clear(); }
        }

        public void SetParameter(string name, DbType type, object value)
        {
            // SQLite stores by the value itself: DateTime as sortable text, bool as 1 or 0.
            parameters[name] = value ?? DBNull.Value;
        }

        private SqliteCommand CreateCommand(string text)
        {
            var command = connection.CreateCommand();
            command.CommandText = text;
            command.Transaction = transaction;
            foreach (var parameter in parameters)
            {
                command.Parameters.AddWithValue("@" + parameter.Key, parameter.Value);
            }
            return command;
        }

        public object ExecuteScalar()
        {
            using var command = CreateCommand(SelectText);
            return command.ExecuteScalar();
        }

        public IDataReader ExecuteReader()
        {
            return CreateCommand(SelectText).ExecuteReader(CommandBehavior.Default);
        }

        public int ExecuteNonQuery()
        {
            using var command = CreateCommand(UpDateText);
            return command.ExecuteNonQuery();
        }

        public bool BeginTransaction()
        {
            if (transaction != null)
            {
                return false;
            }
            transaction = connection.BeginTransaction();
            return true;
        }

        public void Commit()
        {
            transaction?.Commit();
            transaction = null;
        }

        public void Rollback()
        {
            transaction?.Rollback();
            transaction = null;
        }

        public void Dispose()
        {
            transaction?.Dispose();
            transaction = null;
            connection.Dispose();
        }
    }
}
