/*
 * Finds or creates the cashier session used for system operations: a user of the requested GUI
 * user type, a cashier terminal row found by name, and an open session with status 0 for that
 * pair. GetSystemCashierSessionInfo runs all the steps in one transaction, the caller's or its
 * own, and GetOrInsertId does each lookup, falling back to an insert. The terminal id must be
 * known before the session lookup, which uses it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Bralavia.Database;
using Bralavia.Enums;
using Bralavia.Logger;

namespace WELVOLIA.Common
{
  public static class Cashier
  {
    /// <summary>
    /// The open cashier session of the system user of UserType on the cashier terminal named
    /// TerminalName; the terminal and the session are created when missing. Given no transaction
    /// it works in one of its own. Null when there is no such user or the work fails.
    /// </summary>
    public static CashierSessionInfo GetSystemCashierSessionInfo(GU_USER_TYPE UserType, SqlTransaction SqlTrx, String TerminalName)
    {
      CashierSessionInfo _session_info;

      // Without a transaction it calls itself with a new one. Only a non-null result is committed,
      // so a terminal or session inserted before a later failure is not committed.
      if (SqlTrx == null)
      {
        using (DB_TRX _db_trx = new DB_TRX())
        {
          _session_info = GetSystemCashierSessionInfo(UserType, _db_trx.SqlTransaction, TerminalName);
          if (_session_info != null)
          {
            _db_trx.SqlTransaction.Commit();
          }

          return _session_info;
        }
      }

      _session_info = new CashierSessionInfo();
      _session_info.TerminalName = TerminalName;

      try
      {
        using (SqlCommand _cmd = new SqlCommand("SELECT GU_USER_ID, GU_USERNAME FROM GUI_USERS WHERE GU_USER_TYPE = @pUserType", SqlTrx.Connection, SqlTrx))
        {
          _cmd.Parameters.Add("@pUserType", SqlDbType.Int).Value = (Int32)UserType;

          using (SqlDataReader _reader = _cmd.ExecuteReader())
          {
            // Only the first user of that type is used. With none, null is returned before
            // anything is inserted.
            if (!_reader.Read())
            {
              Log.Error("GetSystemCashierSessionInfo: no system user of type " + UserType);

              return null;
            }
            _session_info.UserId = Convert.ToInt32(_reader[0]);
            _session_info.UserName = _reader.GetString(1);
          }
        }

        // Looked up by name alone, so Id and UserId are passed as 0 and go unused by this SQL. The
        // Int64 id is narrowed to Int32.
        _session_info.TerminalId = (Int32)GetOrInsertId("SELECT CT_CASHIER_ID FROM CASHIER_TERMINALS WHERE CT_NAME = @pName",
                                                        "INSERT INTO CASHIER_TERMINALS (CT_NAME) VALUES (@pName)",
                                                        SqlTrx, TerminalName, 0);

        // Matches only status 0 for this terminal and user. An inserted session gets status 0 and
        // the current time, so the next call finds it instead of adding another.
        _session_info.CashierSessionId = GetOrInsertId("SELECT CS_SESSION_ID FROM CASHIER_SESSIONS WHERE CS_CASHIER_ID = @pId AND CS_USER_ID = @pUserId AND CS_STATUS = 0",
                                                       "INSERT INTO CASHIER_SESSIONS (CS_CASHIER_ID, CS_USER_ID, CS_STATUS, CS_OPENING_DATE) VALUES (@pId, @pUserId, 0, @pNow)",
                                                       SqlTrx, TerminalName, _session_info.TerminalId, _session_info.UserId);

        return _session_info;
      }
      catch (Exception _ex)
      {
        // Any failure, including the exception thrown by GetOrInsertId, is logged and turned into
        // null.
        Log.Exception(_ex);
      }

      return null;
    }

    /// <summary>
    /// The id the select finds, or the id of the row the insert adds when it finds none.
    /// </summary>
    private static Int64 GetOrInsertId(String SqlSelect, String SqlInsert, SqlTransaction SqlTrx, String Name, Int64 Id, Int64 UserId = 0)
    {
      Object _id;

      // Runs the select first and returns the first scalar that is neither null nor DBNull. The
      // insert runs only when the select found nothing, and a trailing select's scalar is taken as
      // the new id.
      foreach (String _sql in new String[] { SqlSelect, SqlInsert + "; SELECT last_insert_rowid()" })
      {
        using (SqlCommand _cmd = new SqlCommand(_sql, SqlTrx.Connection, SqlTrx))
        {
          // All four parameters are added to both commands, whatever the SQL uses, so any select
          // and insert text may name any of them.
          _cmd.Parameters.Add("@pName", SqlDbType.NVarChar, 50).Value = Name;
          _cmd.Parameters.Add("@pId", SqlDbType.BigInt).Value = Id;
          _cmd.Parameters.Add("@pUserId", SqlDbType.Int).Value = UserId;
          _cmd.Parameters.Add("@pNow", SqlDbType.DateTime).Value = DateTime.Now;

          _id = _cmd.ExecuteScalar();
        }

        if (_id != null && _id != DBNull.Value)
        {
          return Convert.ToInt64(_id);
        }
      }

      // Reached when neither command gave an id; the caller catches this.
      throw new Exception("GetOrInsertId: no row added");
    }
  }
}
