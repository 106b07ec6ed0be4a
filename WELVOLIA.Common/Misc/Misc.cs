/*
 * Two helpers. WriteLog routes a message to Log by its type, and GetExternalKioskMaxDevolution
 * reads a kiosk's payout ceiling on a connection of its own, outside any caller transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Bralavia.Database;
using Bralavia.Logger;

namespace WELVOLIA.Common
{
  public static class Misc
  {
    public static void WriteLog(String Message, Log.Type Type)
    {
      if (Type == Log.Type.Message)
      {
        Log.Message(Message);
      }
      else
      {
        // Both the Error and Exception types end up here, so both are written as Error lines.
        Log.Error(Message);
      }
    }

    /// <summary>
    /// The most the kiosk may pay out in one withdrawal (COUNTR_MAX_PAYMENT); false when the
    /// kiosk has none or the read fails.
    /// </summary>
    public static Boolean GetExternalKioskMaxDevolution(Int32 KioskId, out Decimal MaxDevolution)
    {
      Object _max;

      // MaxDevolution is 0 on every false return, so a caller that ignores the result reads a
      // ceiling of 0.
      MaxDevolution = 0;

      try
      {
        using (SqlConnection _sql_conn = WGDB.Connection())
        {
          using (SqlCommand _cmd = new SqlCommand("SELECT CRM_MAX_PAYMENT FROM COUNTR_MAX_PAYMENT WHERE CRM_COUNTR_ID = @pKioskId", _sql_conn))
          {
            _cmd.Parameters.Add("@pKioskId", SqlDbType.Int).Value = KioskId;
            _max = _cmd.ExecuteScalar();
          }
        }

        // A missing row and a NULL column are both treated as no ceiling.
        if (_max == null || _max == DBNull.Value)
        {
          return false;
        }

        MaxDevolution = Convert.ToDecimal(_max);

        return true;
      }
      catch (Exception _ex)
      {
        Log.Exception(_ex);
      }

      return false;
    }
  }
}
