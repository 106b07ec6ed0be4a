using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Bralavia.Database;
using Bralavia.Logger;
using Bralavia.Vouchers.Application.VoucherBusinessLogics;
using WELVOLIA.Common.CountR;

namespace WELVOLIA.Common
{
  /// <summary>
  /// Mobile banks (MOBILE_BANKS): runners who take cash on the floor within a cashier session of
  /// their own and deposit it (MB_DEPOSITS).
  /// </summary>
  public static class MobileBank
  {
    /// <summary>
    /// The id of the mobile bank of the track data; 0 when none. Reads on a connection of its own.
    /// </summary>
    public static Int64 DB_MBCardGetIdByTrackData(String TrackData)
    {
      Object _id;

      try
      {
        using (SqlConnection _sql_conn = WGDB.Connection())
        {
          using (SqlCommand _cmd = new SqlCommand("SELECT MB_ACCOUNT_ID FROM MOBILE_BANKS WHERE MB_TRACK_DATA = @pTrackData", _sql_conn))
          {
            _cmd.Parameters.Add("@pTrackData", SqlDbType.NVarChar, 50).Value = TrackData;
            _id = _cmd.ExecuteScalar();
          }
        }

        return (_id == null || _id == DBNull.Value) ? 0 : Convert.ToInt64(_id);
      }
      catch (Exception _ex)
      {
        Log.Exception(_ex);
      }

      return 0;
    }

    /// <summary>
    /// True unless the mobile bank has a current cashier session that is not closed.
    /// </summary>
    public static Boolean DB_IsClosedSesionMB(Int64 MobileBankId, SqlTransaction SqlTrx)
    {
      using (SqlCommand _cmd = new SqlCommand("SELECT COUNT(*) FROM MOBILE_BANKS WHERE MB_ACCOUNT_ID = @pId AND MB_CASHIER_SESSION_ID IS NOT NULL AND MB_SESSION_CLOSED = 0", SqlTrx.Connection, SqlTrx))
      {
        _cmd.Parameters.Add("@pId", SqlDbType.BigInt).Value = MobileBankId;

        return Convert.ToInt64(_cmd.ExecuteScalar()) == 0;
      }
    }

    /// <summary>
    /// Reads the mobile bank's holder, its current session and the cash deposited in it, on a
    /// connection of its own. False when it is unknown or the read fails.
    /// </summary>
    public static Boolean DB_MBCardGetAllData(Int64 MobileBankId, MBCardData Card, CashierSessionInfo CashierSessionInfo)
    {
      StringBuilder _sb;

      _sb = new StringBuilder();
      _sb.AppendLine("SELECT  ISNULL(MB_HOLDER_NAME, ''), ISNULL(MB_CASHIER_SESSION_ID, 0)                        ");
      _sb.AppendLine("      , (SELECT ISNULL(SUM(MBD_AMOUNT), 0) FROM MB_DEPOSITS                                      ");
      _sb.AppendLine("          WHERE MBD_MB_ID = MB_ACCOUNT_ID AND MBD_CASHIER_SESSION_ID = MB_CASHIER_SESSION_ID)   ");
      _sb.AppendLine("  FROM  MOBILE_BANKS                                                                             ");
      _sb.AppendLine(" WHERE  MB_ACCOUNT_ID = @pId                                                                     ");

      try
      {
        using (SqlConnection _sql_conn = WGDB.Connection())
        {
          using (SqlCommand _cmd = new SqlCommand(_sb.ToString(), _sql_conn))
          {
            _cmd.Parameters.Add("@pId", SqlDbType.BigInt).Value = MobileBankId;

            using (SqlDataReader _reader = _cmd.ExecuteReader())
            {
              if (!_reader.Read())
              {
                return false;
              }

              Card.CardId = MobileBankId;
              Card.HolderName = _reader[0].ToString();
              Card.CurrentCashierSessionId = Convert.ToInt64(_reader[1]);
              Card.DepositCash = _reader.GetDecimal(2);
            }
          }
        }

        return true;
      }
      catch (Exception _ex)
      {
        Log.Exception(_ex);
      }

      return false;
    }

    /// <summary>
    /// Records the mobile bank's cash deposit in its session and, from a kiosk, the kiosk's
    /// transaction booked on CashierSessionId; then commits DbTrx. VoucherHtml is the deposit
    /// voucher.
    /// </summary>
    public static Boolean DB_MBCardCashDeposit(MBCardData Card, Decimal Amount, CashierSessionInfo CashierSessionInfo, Int64 CashierSessionId,
                                               out String VoucherHtml, out String ErrorMsg, Boolean FromKiosk,
                                               CountRTransaction KioskTransaction, DB_TRX DbTrx)
    {
      VoucherMBCardDepositCash _voucher;

      VoucherHtml = String.Empty;
      ErrorMsg = String.Empty;

      try
      {
        using (SqlCommand _cmd = new SqlCommand("INSERT INTO MB_DEPOSITS (MBD_MB_ID, MBD_CASHIER_SESSION_ID, MBD_AMOUNT, MBD_DATETIME) VALUES (@pId, @pSessionId, @pAmount, @pNow)", DbTrx.SqlTransaction.Connection, DbTrx.SqlTransaction))
        {
          _cmd.Parameters.Add("@pId", SqlDbType.BigInt).Value = Card.CardId;
          _cmd.Parameters.Add("@pSessionId", SqlDbType.BigInt).Value = Card.CurrentCashierSessionId;
          _cmd.Parameters.Add("@pAmount", SqlDbType.Money).Value = Amount;
          _cmd.Parameters.Add("@pNow", SqlDbType.DateTime).Value = DateTime.Now;
          _cmd.ExecuteNonQuery();
        }

        if (FromKiosk)
        {
          KioskTransaction.CashierSessionId = CashierSessionId;
          if (!KioskTransaction.DB_Insert(DbTrx.SqlTransaction))
          {
            ErrorMsg = "Error creating the kiosk transaction.";

            return false;
          }
        }

        _voucher = new VoucherMBCardDepositCash(Card, "Mobile bank cash deposit", new Dictionary<String, Decimal>()
        {
          { "Deposit", Amount },
          { "SessionDeposits", (Decimal)Card.DepositCash + Amount }
        });

        DbTrx.SqlTransaction.Commit();
        VoucherHtml = _voucher.VoucherHTML;

        return true;
      }
      catch (Exception _ex)
      {
        Log.Exception(_ex);
        ErrorMsg = _ex.Message;
      }

      return false;
    }

    /// <summary>
    /// The mobile bank's current cashier session (0 when none); StatusCode 0 when it is open, 1
    /// when closed, 2 when there is none.
    /// </summary>
    public static Int64 GetCurrentMBSessionId(Int64 CardId, out Int32 StatusCode)
    {
      StatusCode = 2;

      try
      {
        using (SqlConnection _sql_conn = WGDB.Connection())
        {
          using (SqlCommand _cmd = new SqlCommand("SELECT MB_CASHIER_SESSION_ID, MB_SESSION_CLOSED FROM MOBILE_BANKS WHERE MB_ACCOUNT_ID = @pId AND MB_CASHIER_SESSION_ID IS NOT NULL", _sql_conn))
          {
            _cmd.Parameters.Add("@pId", SqlDbType.BigInt).Value = CardId;

            using (SqlDataReader _reader = _cmd.ExecuteReader())
            {
              if (_reader.Read())
              {
                StatusCode = (Boolean)_reader[1] ? 1 : 0;

                return Convert.ToInt64(_reader[0]);
              }
            }
          }
        }
      }
      catch (Exception _ex)
      {
        Log.Exception(_ex);
      }

      return 0;
    }

    /// <summary>
    /// The user of the cashier session; 0 when unknown.
    /// </summary>
    public static Int64 GetCurrentMBCashierId(Int64 CashierSessionId)
    {
      Object _user_id;

      try
      {
        using (SqlConnection _sql_conn = WGDB.Connection())
        {
          using (SqlCommand _cmd = new SqlCommand("SELECT CS_USER_ID FROM CASHIER_SESSIONS WHERE CS_SESSION_ID = @pSessionId", _sql_conn))
          {
            _cmd.Parameters.Add("@pSessionId", SqlDbType.BigInt).Value = CashierSessionId;
            _user_id = _cmd.ExecuteScalar();
          }
        }

        return (_user_id == null || _user_id == DBNull.Value) ? 0 : Convert.ToInt64(_user_id);
      }
      catch (Exception _ex)
      {
        Log.Exception(_ex);
      }

      return 0;
    }

    /// <summary>
    /// Closes the mobile bank's session in the caller's transaction; the voucher gives the cash
    /// deposited in the session. The cashier session stays open: no caller asks to close it.
    /// </summary>
    public static Boolean DB_MBCloseCashSession(MBCardData Card, CashierSessionInfo CashierSessionInfo, Int32 UserId,
                                                out VoucherMBCardDepositCash Voucher, Boolean CloseCashierSession, SqlTransaction SqlTrx)
    {
      Voucher = null;

      try
      {
        using (SqlCommand _cmd = new SqlCommand("UPDATE MOBILE_BANKS SET MB_SESSION_CLOSED = 1 WHERE MB_ACCOUNT_ID = @pId", SqlTrx.Connection, SqlTrx))
        {
          _cmd.Parameters.Add("@pId", SqlDbType.BigInt).Value = Card.CardId;
          _cmd.ExecuteNonQuery();
        }

        Voucher = new VoucherMBCardDepositCash(Card, "Mobile bank session " + CashierSessionInfo.CashierSessionId + " closed by user " + UserId, new Dictionary<String, Decimal>()
        {
          { "SessionDeposits", Card.DepositCash }
        });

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
