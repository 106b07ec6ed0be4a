using System;
using System.Data.SqlClient;

namespace Bralavia.Database
{
  /// <summary>
  /// A connection with its transaction. Dispose rolls back what was not committed and closes the
  /// connection.
  /// </summary>
  public class DB_TRX : IDisposable
  {
    private SqlConnection m_sql_conn;

    public SqlTransaction SqlTransaction { get; private set; }

    public DB_TRX()
    {
      m_sql_conn = WGDB.Connection();
      SqlTransaction = m_sql_conn.BeginTransaction();
    }

    public void Dispose()
    {
      if (SqlTransaction != null)
      {
        if (SqlTransaction.Connection != null)
        {
          SqlTransaction.Rollback();
        }
        SqlTransaction.Dispose();
        SqlTransaction = null;
      }

      if (m_sql_conn != null)
      {
        m_sql_conn.Close();
        m_sql_conn.Dispose();
        m_sql_conn = null;
      }
    }
  }
}
