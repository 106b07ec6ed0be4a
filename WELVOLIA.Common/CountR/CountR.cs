using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Bralavia.Logger;

namespace WELVOLIA.Common.CountR
{
  /// <summary>
  /// An external kiosk (COUNTR).
  /// </summary>
  public static class CountR
  {
    /// <summary>
    /// Sets the last activity of the kiosk of the given code to now. False when no kiosk has the
    /// code or the write fails.
    /// </summary>
    public static Boolean DB_UpdateCountRActivity(Int32 KioskCode, SqlTransaction SqlTrx)
    {
      StringBuilder _sb;

      _sb = new StringBuilder();
      _sb.AppendLine("DELETE FROM COUNTR_ACTIVITY WHERE CRA_COUNTR_ID IN (SELECT CR_COUNTR_ID FROM COUNTR WHERE CR_CODE = @pCode); ");
      _sb.AppendLine("INSERT INTO COUNTR_ACTIVITY (CRA_COUNTR_ID, CRA_LAST_ACTIVITY)                                             ");
      _sb.AppendLine("     SELECT CR_COUNTR_ID, @pNow FROM COUNTR WHERE CR_CODE = @pCode                                           ");

      try
      {
        using (SqlCommand _cmd = new SqlCommand(_sb.ToString(), SqlTrx.Connection, SqlTrx))
        {
          _cmd.Parameters.Add("@pCode", SqlDbType.Int).Value = KioskCode;
          _cmd.Parameters.Add("@pNow", SqlDbType.DateTime).Value = DateTime.Now;

          return _cmd.ExecuteNonQuery() > 0;
        }
      }
      catch (Exception _ex)
      {
        Log.Exception(_ex);
      }

      return false;
    }
  }
}
