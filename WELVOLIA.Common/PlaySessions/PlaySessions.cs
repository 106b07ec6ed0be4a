/*
 * Reads and closes play sessions of accounts on terminals. SELECT_SESSION and ReadSessions are
 * shared by both readers: the column order of the query is the index order the reader uses.
 * DB_GetOpenedPlaySession and DB_GetPlaySessionsByRange each open their own connection and append
 * their own filter and ordering. DB_CloseManually writes only through the caller's transaction, so
 * it combines with other work before the caller commits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Database;

namespace WELVOLIA.Common
{
  /// <summary>
  /// Play sessions (table PLAY_SESSIONS) of the accounts on the terminals (table TERMINALS).
  /// </summary>
  public static class PlaySessions
  {
    /// <summary>
    /// One play session with its terminal and the holder of its account. Finished is
    /// DateTime.MinValue while the session has no finish time.
    /// </summary>
    public class PlaySessionData
    {
      public Int64 PlaySessionId;
      public Int64 AccountId;
      public String AccountHolder;
      public Int32 TerminalId;
      public String TerminalName;
      public String ProviderId;
      public PlaySessionStatus Status;
      public DateTime Started;
      public DateTime Finished;
      /// <summary>
      /// The amount and count fields are copied from the row as read; nothing here computes them.
      /// </summary>
      public Decimal TotalCashIn;
      public Decimal TotalCashOut;
      public Decimal PlayedAmount;
      public Decimal WonAmount;
      public Int32 PlayedCount;
      public Int32 WonCount;
    }

    /// <summary>
    /// The left joins keep a session even when its terminal or account row is missing, leaving
    /// those columns null. ReadSessions reads by position, so columns 0 to 14 must keep this order.
    /// </summary>
    private const String SELECT_SESSION = "SELECT  PS_PLAY_SESSION_ID, PS_ACCOUNT_ID, AC_HOLDER_NAME, PS_TERMINAL_ID, TE_NAME, TE_PROVIDER_ID   "
                                        + "      , PS_STATUS, PS_STARTED, PS_FINISHED, PS_TOTAL_CASH_IN, PS_TOTAL_CASH_OUT               "
                                        + "      , PS_PLAYED_AMOUNT, PS_WON_AMOUNT, PS_PLAYED_COUNT, PS_WON_COUNT                        "
                                        + "  FROM  PLAY_SESSIONS                                                                         "
                                        + "  LEFT  JOIN TERMINALS ON TE_TERMINAL_ID = PS_TERMINAL_ID                                     "
                                        + "  LEFT  JOIN ACCOUNTS  ON AC_ACCOUNT_ID  = PS_ACCOUNT_ID                                      ";

    /// <summary>
    /// The open play session of the account (the latest started when there were several);
    /// Session is null when the account has none. Reads on a connection of its own.
    /// </summary>
    public static Boolean DB_GetOpenedPlaySession(Int64 AccountId, out PlaySessionData Session)
    {
      StringBuilder _sql_sb;
      List<PlaySessionData> _sessions;

      // Session is null both when the account has no open session and when the read fails. Only
      // the return value tells these two cases apart.
      Session = null;

      _sql_sb = new StringBuilder();
      _sql_sb.AppendLine(SELECT_SESSION);
      _sql_sb.AppendLine(" WHERE  PS_ACCOUNT_ID = @pAccountId  ");
      _sql_sb.AppendLine("   AND  PS_STATUS     = @pOpened     ");
      // Several open sessions are ordered by start time, then by id. The first of them is the one
      // returned.
      _sql_sb.AppendLine(" ORDER  BY PS_STARTED DESC, PS_PLAY_SESSION_ID DESC ");

      try
      {
        using (SqlConnection _sql_conn = WGDB.Connection())
        {
          using (SqlCommand _cmd = new SqlCommand(_sql_sb.ToString(), _sql_conn))
          {
            _cmd.Parameters.Add("@pAccountId", SqlDbType.BigInt).Value = AccountId;
            _cmd.Parameters.Add("@pOpened", SqlDbType.Int).Value = (Int32)PlaySessionStatus.Opened;

            _sessions = ReadSessions(_cmd);
          }
        }

        if (_sessions.Count > 0)
        {
          Session = _sessions[0];
        }

        // True means the read succeeded, whether or not a session was found.
        return true;
      }
      catch (Exception _ex)
      {
        Bralavia.Logger.Log.Exception(_ex);

        // False is returned only when an exception was thrown and logged.
        return false;
      }
    }

    /// <summary>
    /// Closes an open play session by hand: status ManualClosed, finish time now and the reason;
    /// the account no longer has it (nor its terminal) as its current session. False when the
    /// session does not exist or is not open. Writes through the given transaction: the caller
    /// commits.
    /// </summary>
    public static Boolean DB_CloseManually(Int64 PlaySessionId, String Reason, out Int64 AccountId, SqlTransaction Trx)
    {
      StringBuilder _sql_sb;
      Object _account_id;

      // AccountId stays 0 unless the session is found open.
      AccountId = 0;

      try
      {
        _sql_sb = new StringBuilder();
        _sql_sb.AppendLine("SELECT  PS_ACCOUNT_ID                         ");
        _sql_sb.AppendLine("  FROM  PLAY_SESSIONS                         ");
        _sql_sb.AppendLine(" WHERE  PS_PLAY_SESSION_ID = @pPlaySessionId  ");
        // The status filter means that a session which is missing, and one that is already closed,
        // both give no value.
        _sql_sb.AppendLine("   AND  PS_STATUS          = @pOpened         ");

        using (SqlCommand _cmd = new SqlCommand(_sql_sb.ToString(), Trx.Connection, Trx))
        {
          _cmd.Parameters.Add("@pPlaySessionId", SqlDbType.BigInt).Value = PlaySessionId;
          _cmd.Parameters.Add("@pOpened", SqlDbType.Int).Value = (Int32)PlaySessionStatus.Opened;

          _account_id = _cmd.ExecuteScalar();
        }

        // ExecuteScalar gives null when no row matches, and DBNull when the row's account id is
        // null. Either case refuses the close before anything is written.
        if (_account_id == null || _account_id == DBNull.Value)
        {
          Bralavia.Logger.Log.Error("DB_CloseManually: play session " + PlaySessionId + " is not open.");

          return false;
        }
        AccountId = Convert.ToInt64(_account_id);

        _sql_sb = new StringBuilder();
        _sql_sb.AppendLine("UPDATE  PLAY_SESSIONS                                ");
        _sql_sb.AppendLine("   SET  PS_STATUS          = @pManualClosed          ");
        _sql_sb.AppendLine("      , PS_FINISHED        = @pFinished              ");
        _sql_sb.AppendLine("      , PS_CLOSE_REASON    = @pReason                ");
        _sql_sb.AppendLine(" WHERE  PS_PLAY_SESSION_ID = @pPlaySessionId         ");
        // The Opened condition is repeated here. If the session changed status after the read
        // above, no row is updated.
        _sql_sb.AppendLine("   AND  PS_STATUS          = @pOpened                ");

        using (SqlCommand _cmd = new SqlCommand(_sql_sb.ToString(), Trx.Connection, Trx))
        {
          _cmd.Parameters.Add("@pManualClosed", SqlDbType.Int).Value = (Int32)PlaySessionStatus.ManualClosed;
          _cmd.Parameters.Add("@pFinished", SqlDbType.DateTime).Value = DateTime.Now;
          // A null Reason is stored as SQL NULL.
          _cmd.Parameters.Add("@pReason", SqlDbType.NVarChar, 200).Value = (Object)Reason ?? DBNull.Value;
          _cmd.Parameters.Add("@pPlaySessionId", SqlDbType.BigInt).Value = PlaySessionId;
          _cmd.Parameters.Add("@pOpened", SqlDbType.Int).Value = (Int32)PlaySessionStatus.Opened;

          // Anything other than exactly one updated row returns false, and the account update
          // below is not run.
          if (_cmd.ExecuteNonQuery() != 1)
          {
            return false;
          }
        }

        _sql_sb = new StringBuilder();
        _sql_sb.AppendLine("UPDATE  ACCOUNTS                                          ");
        _sql_sb.AppendLine("   SET  AC_CURRENT_PLAY_SESSION_ID = NULL                 ");
        _sql_sb.AppendLine("      , AC_CURRENT_TERMINAL_ID     = NULL                 ");
        _sql_sb.AppendLine(" WHERE  AC_ACCOUNT_ID              = @pAccountId          ");
        // The account is cleared only if it still points at this session. When it already points
        // at another one, zero rows change, and that is not treated as a failure.
        _sql_sb.AppendLine("   AND  AC_CURRENT_PLAY_SESSION_ID = @pPlaySessionId      ");

        using (SqlCommand _cmd = new SqlCommand(_sql_sb.ToString(), Trx.Connection, Trx))
        {
          _cmd.Parameters.Add("@pAccountId", SqlDbType.BigInt).Value = AccountId;
          _cmd.Parameters.Add("@pPlaySessionId", SqlDbType.BigInt).Value = PlaySessionId;

          _cmd.ExecuteNonQuery();
        }

        // Nothing is committed here. If the caller does not commit, the close has no effect.
        return true;
      }
      catch (Exception _ex)
      {
        Bralavia.Logger.Log.Exception(_ex);

        return false;
      }
    }

    /// <summary>
    /// The play sessions of the terminal of that name started from DateFrom to DateTo (both
    /// included), oldest first. CreditCashType (the account's AC_CREDIT_CASH_TYPE) filters by the
    /// kind of account; null takes every account. Null when the read fails.
    /// </summary>
    public static List<PlaySessionData> DB_GetPlaySessionsByRange(String TerminalName, DateTime DateFrom, DateTime DateTo, Int32? CreditCashType)
    {
      StringBuilder _sql_sb;

      _sql_sb = new StringBuilder();
      _sql_sb.AppendLine(SELECT_SESSION);
      // Filtering on TE_NAME excludes sessions that have no terminal row, despite the left join.
      _sql_sb.AppendLine(" WHERE  TE_NAME     = @pTerminalName  ");
      _sql_sb.AppendLine("   AND  PS_STARTED >= @pDateFrom      ");
      _sql_sb.AppendLine("   AND  PS_STARTED <= @pDateTo        ");
      // The clause and its parameter are added under the same condition, so they always come as a
      // pair. An account filter also excludes sessions with no account row.
      if (CreditCashType.HasValue)
      {
        _sql_sb.AppendLine("   AND  AC_CREDIT_CASH_TYPE = @pCreditCashType ");
      }
      // Start time then id gives a stable order, oldest first.
      _sql_sb.AppendLine(" ORDER  BY PS_STARTED, PS_PLAY_SESSION_ID ");

      try
      {
        using (SqlConnection _sql_conn = WGDB.Connection())
        {
          using (SqlCommand _cmd = new SqlCommand(_sql_sb.ToString(), _sql_conn))
          {
            _cmd.Parameters.Add("@pTerminalName", SqlDbType.NVarChar, 50).Value = TerminalName;
            _cmd.Parameters.Add("@pDateFrom", SqlDbType.DateTime).Value = DateFrom;
            _cmd.Parameters.Add("@pDateTo", SqlDbType.DateTime).Value = DateTo;
            if (CreditCashType.HasValue)
            {
              _cmd.Parameters.Add("@pCreditCashType", SqlDbType.Int).Value = CreditCashType.Value;
            }

            // When nothing matches, the result is an empty list. Null is returned only on an
            // exception.
            return ReadSessions(_cmd);
          }
        }
      }
      catch (Exception _ex)
      {
        Bralavia.Logger.Log.Exception(_ex);

        return null;
      }
    }

    /// <summary>
    /// Runs the given command and maps each row by column position, in the order of SELECT_SESSION.
    /// The caller owns the command and its connection.
    /// </summary>
    private static List<PlaySessionData> ReadSessions(SqlCommand Cmd)
    {
      List<PlaySessionData> _sessions;
      PlaySessionData _session;

      _sessions = new List<PlaySessionData>();

      using (SqlDataReader _reader = Cmd.ExecuteReader())
      {
        while (_reader.Read())
        {
          _session = new PlaySessionData();
          _session.PlaySessionId = Convert.ToInt64(_reader[0]);
          _session.AccountId = Convert.ToInt64(_reader[1]);
          // Names from the joined tables become empty strings when null. The session's own
          // columns, apart from the finish time, are converted with no null check.
          _session.AccountHolder = _reader.IsDBNull(2) ? String.Empty : Convert.ToString(_reader[2]);
          _session.TerminalId = Convert.ToInt32(_reader[3]);
          _session.TerminalName = _reader.IsDBNull(4) ? String.Empty : Convert.ToString(_reader[4]);
          _session.ProviderId = _reader.IsDBNull(5) ? String.Empty : Convert.ToString(_reader[5]);
          _session.Status = (PlaySessionStatus)Convert.ToInt32(_reader[6]);
          _session.Started = Convert.ToDateTime(_reader[7]);
          // A missing finish time becomes DateTime.MinValue.
          _session.Finished = _reader.IsDBNull(8) ? DateTime.MinValue : Convert.ToDateTime(_reader[8]);
          _session.TotalCashIn = Convert.ToDecimal(_reader[9]);
          _session.TotalCashOut = Convert.ToDecimal(_reader[10]);
          _session.PlayedAmount = Convert.ToDecimal(_reader[11]);
          _session.WonAmount = Convert.ToDecimal(_reader[12]);
          _session.PlayedCount = Convert.ToInt32(_reader[13]);
          _session.WonCount = Convert.ToInt32(_reader[14]);

          _sessions.Add(_session);
        }
      }

      // The list keeps the order of the query's ORDER BY.
      return _sessions;
    }
  }
}
