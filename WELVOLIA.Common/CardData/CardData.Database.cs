using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Database;
using Bralavia.Logger;

namespace WELVOLIA.Common
{
  public partial class CardData
  {
    /// <summary>
    /// True when the track data is well formed and its site id is this site's (Site/Identifier).
    /// </summary>
    public static Boolean CheckTrackdataSiteId(ExternalTrackData TrackData)
    {
      return TrackData.IsCorrectTrackData
          && TrackData.SiteId == GeneralParam.GetInt32("Site", "Identifier", 0);
    }

    /// <summary>
    /// The account of the track data; AccountId is 0 when no account has it. False only when the
    /// read fails.
    /// </summary>
    public static Boolean DB_CardGetAccountId(String TrackData, out Int64 AccountId, out Int32 TrackNumber, SqlTransaction SqlTrx)
    {
      Object _account_id;

      AccountId = 0;
      TrackNumber = 0;

      try
      {
        using (SqlCommand _cmd = new SqlCommand("SELECT AC_ACCOUNT_ID FROM ACCOUNTS WHERE AC_TRACK_DATA = @pTrackData", SqlTrx.Connection, SqlTrx))
        {
          _cmd.Parameters.Add("@pTrackData", SqlDbType.NVarChar, 50).Value = TrackData;
          _account_id = _cmd.ExecuteScalar();
        }

        if (_account_id != null && _account_id != DBNull.Value)
        {
          AccountId = Convert.ToInt64(_account_id);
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
    /// Reads the account on a connection of its own. The flag is kept for its callers: every
    /// column is read either way. False when the account is unknown or the read fails.
    /// </summary>
    public static Boolean DB_CardGetAllData(Int64 AccountId, CardData Card, Boolean ReadAllData)
    {
      try
      {
        using (DB_TRX _db_trx = new DB_TRX())
        {
          return DB_CardGetAllData(AccountId, Card, _db_trx.SqlTransaction);
        }
      }
      catch (Exception _ex)
      {
        Log.Exception(_ex);
      }

      return false;
    }

    /// <summary>
    /// Reads the account within the caller's transaction. False when the account is unknown or
    /// the read fails.
    /// </summary>
    public static Boolean DB_CardGetAllData(Int64 AccountId, CardData Card, SqlTransaction SqlTrx)
    {
      StringBuilder _sb;

      _sb = new StringBuilder();
      _sb.AppendLine("SELECT  AC_TRACK_DATA, AC_HOLDER_NAME, AC_HOLDER_EMAIL_01, AC_TYPE, AC_BLOCKED   ");
      _sb.AppendLine("      , AC_RE_BALANCE, AC_PROMO_RE_BALANCE, AC_PROMO_NR_BALANCE                  ");
      _sb.AppendLine("      , AC_MAX_DEVOLUTION, AC_POINTS                                            ");
      _sb.AppendLine("      , AC_CURRENT_TERMINAL_ID, AC_CURRENT_PLAY_SESSION_ID                      ");
      _sb.AppendLine("  FROM  ACCOUNTS                                                                ");
      _sb.AppendLine(" WHERE  AC_ACCOUNT_ID = @pAccountId                                             ");

      try
      {
        using (SqlCommand _cmd = new SqlCommand(_sb.ToString(), SqlTrx.Connection, SqlTrx))
        {
          _cmd.Parameters.Add("@pAccountId", SqlDbType.BigInt).Value = AccountId;

          using (SqlDataReader _reader = _cmd.ExecuteReader())
          {
            if (!_reader.Read())
            {
              return false;
            }

            Card.AccountId = AccountId;
            Card.TrackData = _reader.IsDBNull(0) ? String.Empty : _reader.GetString(0);
            Card.SiteId = new CardTrackData(Card.TrackData).SiteId;
            Card.PlayerTracking.HolderName = _reader.IsDBNull(1) ? String.Empty : _reader.GetString(1);
            Card.PlayerTracking.HolderEmail01 = _reader.IsDBNull(2) ? String.Empty : _reader.GetString(2);
            Card.AccountType = (AccountAcType)Convert.ToInt32(_reader[3]);
            Card.Blocked = (Boolean)_reader[4];
            Card.AccountBalance = new MultiPromos.AccountBalance(_reader.GetDecimal(5), _reader.GetDecimal(6), _reader.GetDecimal(7));
            Card.CurrentBalance = Card.AccountBalance.TotalBalance;
            Card.MaxDevolution = _reader.GetDecimal(8);
            Card.PlayerTracking.CurrentPoints = _reader.GetDecimal(9);
            Card.PlayerTracking.TruncatedPoints = Math.Truncate(_reader.GetDecimal(9));
            Card.LoggedInTerminalId = _reader.IsDBNull(10) ? 0 : Convert.ToInt32(_reader[10]);
            Card.CurrentPlaySession.PlaySessionId = _reader.IsDBNull(11) ? 0 : Convert.ToInt64(_reader[11]);
            Card.IsLoggedIn = Card.CurrentPlaySession.PlaySessionId != 0;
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
  }
}
