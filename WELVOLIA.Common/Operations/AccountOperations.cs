/*
 * Records a balance movement on an account. A single SQL batch, run on the caller's connection and
 * transaction, first shifts the account's three balance buckets and its max devolution. It then
 * inserts an operation row carrying the same signed deltas. The scalar from the batch's final
 * SELECT is returned as the new operation's id. Operation is the in-memory shape of an
 * ACCOUNT_OPERATIONS row, which the undo code fills when it reads one back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Bralavia.Business.Account.Domain.Enums;

namespace WELVOLIA.Common
{
  public static class AccountOperations
  {
    /// <summary>
    /// One row of the account's operations: its code, amounts by bucket and undo state.
    /// </summary>
    public class Operation
    {
      public Int64 OperationId { get; set; }
      public Int64 AccountId { get; set; }
      public OperationCode Code { get; set; }
      public Int64 CashierSessionId { get; set; }
      public Int64 MbAccountId { get; set; }
      public Currency Amount { get; set; }
      public Currency Redeemable { get; set; }
      public Currency NonRedemable { get; set; }
      public Currency NonRedemable2 { get; set; }
      public Currency WonLock { get; set; }
      public Int64 PromoId { get; set; }
      public Currency PromoRedeemable { get; set; }
      public Currency PromoNonRedeemable { get; set; }
      public Int64 OperationData { get; set; }
      public Boolean AutomaticallyPrinted { get; set; }
      /// <summary>
      /// Reads leave this as None with UndoOperationId -1. The undo writes Undone on the original
      /// row and UndoOperation on the row that reverses it.
      /// </summary>
      public UndoStatus UndoStatus { get; set; }
      public Int64 UndoOperationId { get; set; }
      public Int64 UserId { get; set; }
    }

    /// <summary>
    /// In the caller's transaction, moves the account's balances by the deltas (the max devolution
    /// by DevolutionDelta, not below 0) and writes the operation with those deltas. Returns its id.
    /// </summary>
    internal static Int64 DB_InsertMovement(Int64 AccountId, OperationCode Code, CashierSessionInfo CashierSessionInfo, Decimal Amount,
                                            Decimal RedeemableDelta, Decimal PromoRedeemableDelta, Decimal PromoNotRedeemableDelta,
                                            Decimal DevolutionDelta, SqlTransaction SqlTrx)
    {
      StringBuilder _sb;

      _sb = new StringBuilder();
      // The update and the insert run in one batch on SqlTrx. They commit or roll back together
      // with the caller's transaction, and this method never commits.
      _sb.AppendLine("UPDATE  ACCOUNTS                                                                ");
      _sb.AppendLine("   SET  AC_RE_BALANCE       = AC_RE_BALANCE + @pReDelta                           ");
      _sb.AppendLine("      , AC_PROMO_RE_BALANCE = AC_PROMO_RE_BALANCE + @pPromoReDelta                ");
      _sb.AppendLine("      , AC_PROMO_NR_BALANCE = AC_PROMO_NR_BALANCE + @pPromoNrDelta                ");
      // The result is clamped at zero. For example, 30 with a delta of -50 becomes 0, not -20, so
      // later deltas start from 0.
      _sb.AppendLine("      , AC_MAX_DEVOLUTION   = MAX(0, AC_MAX_DEVOLUTION + @pDevolutionDelta)       ");
      _sb.AppendLine(" WHERE  AC_ACCOUNT_ID = @pAccountId;                                             ");
      // The row keeps the deltas exactly as given, signed. This is what lets an undo negate them.
      _sb.AppendLine("INSERT INTO ACCOUNT_OPERATIONS (AO_DATETIME, AO_CODE, AO_ACCOUNT_ID, AO_CASHIER_SESSION_ID, AO_USER_ID ");
      _sb.AppendLine("                              , AO_AMOUNT, AO_RE_DELTA, AO_PROMO_RE_DELTA, AO_PROMO_NR_DELTA)     ");
      _sb.AppendLine("     VALUES (@pNow, @pCode, @pAccountId, @pCashierSessionId, @pUserId                              ");
      _sb.AppendLine("           , @pAmount, @pReDelta, @pPromoReDelta, @pPromoNrDelta);                                  ");
      _sb.AppendLine("SELECT last_insert_rowid();                                                                         ");

      using (SqlCommand _cmd = new SqlCommand(_sb.ToString(), SqlTrx.Connection, SqlTrx))
      {
        _cmd.Parameters.Add("@pReDelta", SqlDbType.Money).Value = RedeemableDelta;
        _cmd.Parameters.Add("@pPromoReDelta", SqlDbType.Money).Value = PromoRedeemableDelta;
        _cmd.Parameters.Add("@pPromoNrDelta", SqlDbType.Money).Value = PromoNotRedeemableDelta;
        _cmd.Parameters.Add("@pDevolutionDelta", SqlDbType.Money).Value = DevolutionDelta;
        _cmd.Parameters.Add("@pAccountId", SqlDbType.BigInt).Value = AccountId;
        // This is the local clock of the machine running this code, not of the database.
        _cmd.Parameters.Add("@pNow", SqlDbType.DateTime).Value = DateTime.Now;
        _cmd.Parameters.Add("@pCode", SqlDbType.Int).Value = (Int32)Code;
        // CashierSessionInfo is dereferenced here, so it must not be null. Its session and user
        // are stored on the row.
        _cmd.Parameters.Add("@pCashierSessionId", SqlDbType.BigInt).Value = CashierSessionInfo.CashierSessionId;
        _cmd.Parameters.Add("@pUserId", SqlDbType.Int).Value = CashierSessionInfo.UserId;
        _cmd.Parameters.Add("@pAmount", SqlDbType.Money).Value = Amount;

        return Convert.ToInt64(_cmd.ExecuteScalar());
      }
    }
  }
}
