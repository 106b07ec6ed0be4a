using System;
using System.Data;
using System.Data.SqlClient;
using Bralavia.Database;

namespace WELVOLIA.CommonA.TerminalDraw
{
  public static class TerminalDraw
  {
    /// <summary>
    /// True when a recharge of the account still waits for its terminal draw. Reads on a
    /// connection of its own.
    /// </summary>
    public static Boolean CheckExistsTerminalDrawRechargeByAccountId(Int64 AccountId)
    {
      using (SqlConnection _sql_conn = WGDB.Connection())
      {
        using (SqlCommand _cmd = new SqlCommand("SELECT COUNT(*) FROM TERMINAL_DRAWS_RECHARGES WHERE TDR_ACCOUNT_ID = @pAccountId AND TDR_STATUS = 0", _sql_conn))
        {
          _cmd.Parameters.Add("@pAccountId", SqlDbType.BigInt).Value = AccountId;

          return Convert.ToInt64(_cmd.ExecuteScalar()) > 0;
        }
      }
    }
  }
}
