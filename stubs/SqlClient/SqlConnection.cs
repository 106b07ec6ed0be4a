// Stand-in for SQL Server's client (System.Data.SqlClient) over SQLite (Microsoft.Data.Sqlite).
using System;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// A connection to the SQLite file the connection string names, opened in WAL mode with a busy
    /// timeout so that several connections of one process can share the file.
    /// </summary>
    public sealed class SqlConnection : IDisposable
    {
        private const int BusyTimeoutMilliseconds = 10000;

        internal SqliteConnection Inner { get; }

        public SqlConnection(string connectionString)
        {
            Inner = new SqliteConnection(connectionString);
        }

        public void Open()
        {
            Inner.Open();
            using (SqliteCommand pragma = Inner.CreateCommand())
            {
                pragma.CommandText = "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=" + BusyTimeoutMilliseconds + ";";
                pragma.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Begins a deferred transaction: it takes the write lock only at its first write.
        /// </summary>
        public SqlTransaction BeginTransaction()
        {
            return new SqlTransaction(this, Inner.BeginTransaction(deferred: true));
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }
}
