// Stand-in for SQL Server's client (System.Data.SqlClient) over SQLite (Microsoft.Data.Sqlite).
using System;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// As on SQL Server, <see cref="Connection"/> is null once the transaction is committed or
    /// rolled back.
    /// </summary>
    public sealed class SqlTransaction : IDisposable
    {
        internal SqliteTransaction Inner { get; }

        public SqlConnection Connection { get; private set; }

        internal SqlTransaction(SqlConnection connection, SqliteTransaction inner)
        {
            Connection = connection;
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
            Connection = null;
        }

        public void Rollback()
        {
            Inner.Rollback();
            Connection = null;
        }

        public void Dispose()
        {
            Inner.Dispose();
            Connection = null;
        }
    }
}
