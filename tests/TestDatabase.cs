using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Bralavia.Database;
using Microsoft.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Bralavia.Tests
{
    /// <summary>
    /// Fresh SQLite file databases made from the legacy library's Schema.sql; the files are
    /// deleted when the test process ends.
    /// </summary>
    public static class TestDatabase
    {
        private static readonly List<string> _createdFiles = new List<string>();

        static TestDatabase()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, args) => DeleteCreatedFiles();
        }

        /// <summary>
        /// Creates a new database, points <see cref="WGDB.ConnectionString"/> at it and returns
        /// its path.
        /// </summary>
        public static string Create()
        {
            string path = Path.Combine(Path.GetTempPath(), "bralavia-test-" + Guid.NewGuid().ToString("N") + ".db");
            _createdFiles.Add(path);
            WGDB.ConnectionString = "Data Source=" + path;
            Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")));

            return path;
        }

        public static void Execute(string sql)
        {
            using (SqlConnection connection = WGDB.Connection())
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The first column of the first row, or null when there is no row.
        /// </summary>
        public static object Scalar(string sql)
        {
            using (SqlConnection connection = WGDB.Connection())
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                return command.ExecuteScalar();
            }
        }

        private static void DeleteCreatedFiles()
        {
            SqliteConnection.ClearAllPools();
            foreach (string path in _createdFiles)
            {
                foreach (string suffix in new[] { "", "-wal", "-shm" })
                {
                    try
                    {
                        File.Delete(path + suffix);
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }
    }
}
