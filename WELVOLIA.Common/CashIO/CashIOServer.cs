/*
 * Logs a kiosk's cash requests. Each ManageLog call adds one COUNTR_LOG row with the kiosk code,
 * the local time, the request and response text and the tick, and commits it in a transaction of
 * its own, apart from any other work.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Bralavia.Database;
using Bralavia.Logger;

namespace CashIO
{
  /// <summary>
  /// The server side of a kiosk's cash requests.
  /// </summary>
  public class CashIOServer
  {
    /// <summary>
    /// Written to every row, so set it before calling ManageLog.
    /// </summary>
    public Int32 CountRCode { get; set; }

    /// <summary>
    /// Writes the kiosk's request and response as one row of COUNTR_LOG, in a transaction of its
    /// own.
    /// </summary>
    public void ManageLog(String Request, String Response, Int32 Tick)
    {
      StringBuilder _sb;

      _sb = new StringBuilder();
      _sb.AppendLine("INSERT INTO COUNTR_LOG (CRL_COUNTR_CODE, CRL_DATETIME, CRL_REQUEST, CRL_RESPONSE, CRL_TICK) ");
      _sb.AppendLine("     VALUES (@pCode, @pNow, @pRequest, @pResponse, @pTick)                                  ");

      try
      {
        using (DB_TRX _db_trx = new DB_TRX())
        {
          using (SqlCommand _cmd = new SqlCommand(_sb.ToString(), _db_trx.SqlTransaction.Connection, _db_trx.SqlTransaction))
          {
            _cmd.Parameters.Add("@pCode", SqlDbType.Int).Value = CountRCode;
            _cmd.Parameters.Add("@pNow", SqlDbType.DateTime).Value = DateTime.Now;
            // A null string is passed as DBNull and stored as SQL NULL, since a parameter whose
            // Value is null counts as not supplied.
            _cmd.Parameters.Add("@pRequest", SqlDbType.NVarChar).Value = (Object)Request ?? DBNull.Value;
            _cmd.Parameters.Add("@pResponse", SqlDbType.NVarChar).Value = (Object)Response ?? DBNull.Value;
            _cmd.Parameters.Add("@pTick", SqlDbType.Int).Value = Tick;
            _cmd.ExecuteNonQuery();
          }
          _db_trx.SqlTransaction.Commit();
        }
      }
      catch (Exception _ex)
      {
        // Failures are only logged, so the caller cannot tell whether the row was written.
        Log.Exception(_ex);
      }
    }
  }
}
