// Stand-in for SQL Server's client (System.Data.SqlClient) over SQLite (Microsoft.Data.Sqlite).
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Runs its text on SQLite. The only T-SQL rewritten is <c>ISNULL(</c> to <c>IFNULL(</c>
    /// (ISNULL is an operator in SQLite). Parameters are bound by name; their type and size are
    /// ignored.
    /// </summary>
    public sealed class SqlCommand : IDisposable
    {
        private static readonly Regex IsNullCall = new Regex(@"\bISNULL\s*\(", RegexOptions.IgnoreCase);

        private readonly string _commandText;

        public SqlConnection Connection { get; set; }

        public SqlTransaction Transaction { get; set; }

        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public SqlCommand(string commandText)
            : this(commandText, null, null)
        {
        }

        public SqlCommand(string commandText, SqlConnection connection)
            : this(commandText, connection, null)
        {
        }

        public SqlCommand(string commandText, SqlConnection connection, SqlTransaction transaction)
        {
            _commandText = commandText;
            Connection = connection;
            Transaction = transaction;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = CreateCommand())
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The first column of the first row (read as <see cref="SqlDataReader"/> reads it), or
        /// null when there is no row.
        /// </summary>
        public object ExecuteScalar()
        {
            using (SqlDataReader reader = ExecuteReader())
            {
                return reader.Read() ? reader[0] : null;
            }
        }

        public SqlDataReader ExecuteReader()
        {
            SqliteCommand command = CreateCommand();

            return new SqlDataReader(command, command.ExecuteReader());
        }

        public void Dispose()
        {
        }

        private SqliteCommand CreateCommand()
        {
            // With no Connection set this throws a NullReferenceException, unlike SqlClient, which
            // throws an InvalidOperationException.
            SqliteCommand command = Connection.Inner.CreateCommand();
            command.CommandText = IsNullCall.Replace(_commandText, "IFNULL(");
            command.Transaction = Transaction?.Inner;
            foreach (SqlParameter parameter in Parameters)
            {
                command.Parameters.AddWithValue(parameter.ParameterName, ToSqliteValue(parameter.Value));
            }

            return command;
        }

        private static object ToSqliteValue(object value)
        {
            // A null Value is bound here as SQL NULL. In SqlClient, a parameter whose Value is
            // null counts as not supplied and the command fails.
            if (value == null)
            {
                return DBNull.Value;
            }

            // A decimal is bound here as a double, unlike SqlClient, which sends it as a decimal.
            return value is decimal amount ? (object)(double)amount : value;
        }
    }

    public sealed class SqlParameter
    {
        internal string ParameterName { get; set; }

        public object Value { get; set; }
    }

    public sealed class SqlParameterCollection : List<SqlParameter>
    {
        public SqlParameter Add(string parameterName, SqlDbType sqlDbType)
        {
            SqlParameter parameter = new SqlParameter { ParameterName = parameterName };
            Add(parameter);

            return parameter;
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType, int size)
        {
            return Add(parameterName, sqlDbType);
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType, int size, string sourceColumn)
        {
            return Add(parameterName, sqlDbType);
        }
    }
}
