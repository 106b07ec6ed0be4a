using System;
using System.Data;
using System.Data.SqlClient;

namespace WELVOLIA.Common.CountR
{
  /// <summary>
  /// A kiosk's open session (COUNTR_SESSIONS), tied to the cashier session it was opened in.
  /// </summary>
  public class CountRSession
  {
    public Int64 SessionId { get; set; }
    public Int32 KioskId { get; set; }
    public Int64 CashierSessionId { get; set; }

    /// <summary>
    /// The kiosk's open session, opened in the caller's transaction when it has none.
    /// </summary>
    public static CountRSession GetorOpenCountRSession(Int32 KioskId, CashierSessionInfo CashierSessionInfo, SqlTransaction SqlTrx)
    {
      CountRSession _session;
      Object _session_id;

      _session = new CountRSession();
      _session.KioskId = KioskId;
      _session.CashierSessionId = CashierSessionInfo.CashierSessionId;

      using (SqlCommand _cmd = new SqlCommand("SELECT CRS_SESSION_ID, CRS_CASHIER_SESSION_ID FROM COUNTR_SESSIONS WHERE CRS_COUNTR_ID = @pKioskId AND CRS_STATUS = 0", SqlTrx.Connection, SqlTrx))
      {
        _cmd.Parameters.Add("@pKioskId", SqlDbType.Int).Value = KioskId;

        using (SqlDataReader _reader = _cmd.ExecuteReader())
        {
          if (_reader.Read())
          {
            _session.SessionId = Convert.ToInt64(_reader[0]);
            _session.CashierSessionId = Convert.ToInt64(_reader[1]);

            return _session;
          }
        }
      }

      using (SqlCommand _cmd = new SqlCommand("INSERT INTO COUNTR_SESSIONS (CRS_COUNTR_ID, CRS_CASHIER_SESSION_ID, CRS_STATUS, CRS_OPENING_DATE) VALUES (@pKioskId, @pCashierSessionId, 0, @pNow); SELECT last_insert_rowid()", SqlTrx.Connection, SqlTrx))
      {
        _cmd.Parameters.Add("@pKioskId", SqlDbType.Int).Value = KioskId;
        _cmd.Parameters.Add("@pCashierSessionId", SqlDbType.BigInt).Value = CashierSessionInfo.CashierSessionId;
        _cmd.Parameters.Add("@pNow", SqlDbType.DateTime).Value = DateTime.Now;

        _session_id = _cmd.ExecuteScalar();
      }
      _session.SessionId = Convert.ToInt64(_session_id);

      return _session;
    }
  }
}
