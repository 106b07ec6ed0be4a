using System;
using System.Data.SqlClient;

namespace Bralavia.Database
{
  /// <summary>
  /// The site database. The connection string starts as the environment variable WGDB_CONNECTION
  /// (e.g. "Data Source=site.db") and can be set in code.
  /// </summary>
  public static class WGDB
  {
    public static String ConnectionString { get; set; } = Environment.GetEnvironmentVariable("WGDB_CONNECTION");

    /// <summary>
    /// A new connection, already opened.
    /// </summary>
    public static SqlConnection Connection()
    {
      SqlConnection _sql_conn;

      _sql_conn = new SqlConnection(ConnectionString);
      _sql_conn.Open();

      return _sql_conn;
    }
  }
}
