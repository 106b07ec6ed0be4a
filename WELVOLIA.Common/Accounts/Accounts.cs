using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Bralavia.Database;

namespace WELVOLIA.Common
{
  public static partial class Accounts
  {
    /// <summary>
    /// The id of the account whose external reference is ReferenceId; -1 when there is none.
    /// Reads on a connection of its own.
    /// </summary>
    public static Int64 GetAccountIdSearchedByReferenceId(String ReferenceId)
    {
      StringBuilder _sql_sb;
      Object _account_id;

      _sql_sb = new StringBuilder();
      _sql_sb.AppendLine("SELECT  AC_ACCOUNT_ID                          ");
      _sql_sb.AppendLine("  FROM  ACCOUNTS                               ");
      _sql_sb.AppendLine(" WHERE  AC_EXTERNAL_REFERENCE = @pReferenceId  ");

      using (SqlConnection _sql_conn = WGDB.Connection())
      {
        using (SqlCommand _cmd = new SqlCommand(_sql_sb.ToString(), _sql_conn))
        {
          _cmd.Parameters.Add("@pReferenceId", SqlDbType.NVarChar, 50).Value = ReferenceId;

          _account_id = _cmd.ExecuteScalar();
        }
      }

      return (_account_id == null || _account_id == DBNull.Value) ? -1 : Convert.ToInt64(_account_id);
    }
  }
}
