// Stand-in for SQL Server's client (System.Data.SqlClient) over SQLite (Microsoft.Data.Sqlite).
using System;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Reads as SQL Server would: a column declared BIT comes back as bool, DECIMAL/NUMERIC/MONEY
    /// as decimal and DATETIME as DateTime; other values as SQLite holds them (integers as long).
    /// </summary>
    public sealed class SqlDataReader : IDisposable
    {
        private readonly SqliteCommand _command;
        private readonly SqliteDataReader _reader;

        internal SqlDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            _command = command;
            _reader = reader;
        }

        public object this[int ordinal] => GetValue(ordinal);

        public object this[string name] => GetValue(_reader.GetOrdinal(name));

        public bool Read()
        {
            return _reader.Read();
        }

        public bool IsDBNull(int ordinal)
        {
            return _reader.IsDBNull(ordinal);
        }

        public int GetInt32(int ordinal)
        {
            // A column declared BIGINT is read here as well, unlike SqlClient, whose GetInt32
            // throws an InvalidCastException on any column that is not int.
            return _reader.GetInt32(ordinal);
        }

        public string GetString(int ordinal)
        {
            return _reader.GetString(ordinal);
        }

        public decimal GetDecimal(int ordinal)
        {
            return _reader.GetDecimal(ordinal);
        }

        private object GetValue(int ordinal)
        {
            if (_reader.IsDBNull(ordinal))
            {
                return DBNull.Value;
            }

            string declaredType = _reader.GetDataTypeName(ordinal).ToUpperInvariant();
            int sizeStart = declaredType.IndexOf('(');

            switch (sizeStart < 0 ? declaredType : declaredType.Substring(0, sizeStart).Trim())
            {
                case "BIT":
                    return _reader.GetBoolean(ordinal);
                case "DECIMAL":
                case "NUMERIC":
                case "MONEY":
                    return _reader.GetDecimal(ordinal);
                case "DATETIME":
                    return _reader.GetDateTime(ordinal);
                default:
                    return _reader.GetValue(ordinal);
            }
        }

        public void Close()
        {
            _reader.Close();
        }

        public void Dispose()
        {
            _reader.Dispose();
            // This also disposes the command the reader came from, unlike SqlClient, whose reader
            // leaves its SqlCommand alone.
            _command.Dispose();
        }
    }
}
