using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WELVOLIA.Common.CountR
{
  /// <summary>
  /// A kiosk's open session (COUNTR_SESSIONS), tied to the cashier session it was opened in.
  /// </summary>
  public class CountRSession
  {
    public Int32 KioskId { get; set; }

    /// <summary>
    /// The kiosk's open session, opened in the caller's transaction when it has none.
    /// </summary>
    public static CountRSession GetorOpenCountRSession(Int32 KioskId, CashierSessionInfo CashierSessionInfo, SqlTransaction SqlTrx)
    {
      StringBuilder _sb;

      _sb = new StringBuilder();
      _sb.AppendLine("INSERT INTO COUNTR_SESSIONS (CRS_COUNTR_ID, CRS_CASHIER_SESSION_ID, CRS_STATUS, CRS_OPENING_DATE)                 ");
      _sb.AppendLine("     SELECT @pKioskId, @pCashierSessionId, 0, @pNow                                                              ");
      _sb.AppendLine("      WHERE NOT EXISTS (SELECT 1 FROM COUNTR_SESSIONS WHERE CRS_COUNTR_ID = @pKioskId AND CRS_STATUS = 0)         ");

      using (SqlCommand _cmd = new SqlCommand(_sb.ToString(), SqlTrx.Connection, SqlTrx))
      {
        _cmd.Parameters.Add("@pKioskId", SqlDbType.Int).Value = KioskId;
        _cmd.Parameters.Add("@pCashierSessionId", SqlDbType.BigInt).Value = CashierSessionInfo.CashierSessionId;
        _cmd.Parameters.Add("@pNow", SqlDbType.DateTime).Value = DateTime.Now;
        _cmd.ExecuteNonQuery();
      }

      return new CountRSession() { KioskId = KioskId };
    }
  }
}
