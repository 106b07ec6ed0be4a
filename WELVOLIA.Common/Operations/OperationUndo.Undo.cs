/*
 * Finds and reverses an account's last operation of a given code within a cashier session.
 * GetLastReversibleOperation reads the newest row that is not undone, joined to the account. It
 * also checks that the current balances can give that row's deltas back without going negative.
 * UndoOperation calls it inside a transaction, writes the negated deltas through
 * AccountOperations.DB_InsertMovement, and links the two rows through their undo status and ids.
 * It commits, and only then optionally builds a voucher.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Database;
using Bralavia.Logger;
using Bralavia.Vouchers.Application.VoucherBusinessLogics;

namespace WELVOLIA.Common
{
  public static partial class OperationUndo
  {
    /// <summary>
    /// The account's last operation of CodeOperation in the cashier session that is not undone
    /// yet. False with NoReversibleOperations when there is none, with InsuficientBalance when
    /// the account's balances can no longer give its deltas back.
    /// </summary>
    public static Boolean GetLastReversibleOperation(OperationCode CodeOperation, Int64 AccountId, Int64 CashierSessionId,
                                                     out AccountOperations.Operation Operation, out UndoError Error, SqlTransaction SqlTrx)
    {
      StringBuilder _sb;

      // The out values are set first, so every path returns defined values. An exception leaves
      // Error as Unknown and Operation null.
      Operation = null;
      Error = UndoError.Unknown;

      _sb = new StringBuilder();
      _sb.AppendLine("SELECT  AO_OPERATION_ID, AO_CODE, AO_ACCOUNT_ID, AO_CASHIER_SESSION_ID, AO_USER_ID         ");
      _sb.AppendLine("      , AO_AMOUNT, AO_RE_DELTA, AO_PROMO_RE_DELTA, AO_PROMO_NR_DELTA                         ");
      // Each of these columns is the current balance minus the operation's delta, meaning the
      // balance left once the operation is undone. They are checked against zero below.
      _sb.AppendLine("      , AC_RE_BALANCE - AO_RE_DELTA, AC_PROMO_RE_BALANCE - AO_PROMO_RE_DELTA                  ");
      _sb.AppendLine("      , AC_PROMO_NR_BALANCE - AO_PROMO_NR_DELTA                                               ");
      _sb.AppendLine("  FROM  ACCOUNT_OPERATIONS                                                                    ");
      _sb.AppendLine(" INNER  JOIN ACCOUNTS ON AC_ACCOUNT_ID = AO_ACCOUNT_ID                                        ");
      _sb.AppendLine(" WHERE  AO_ACCOUNT_ID = @pAccountId                                                           ");
      _sb.AppendLine("   AND  AO_CODE = @pCode                                                                      ");
      _sb.AppendLine("   AND  AO_CASHIER_SESSION_ID = @pCashierSessionId                                            ");
      _sb.AppendLine("   AND  AO_UNDO_STATUS = @pNone                                                               ");
      // The newest id wins, so only the latest operation that is not undone can be reversed. Older
      // ones become reversible one at a time, as each later one is undone.
      _sb.AppendLine(" ORDER  BY AO_OPERATION_ID DESC                                                               ");
      _sb.AppendLine(" LIMIT  1                                                                                     ");

      try
      {
        using (SqlCommand _cmd = new SqlCommand(_sb.ToString(), SqlTrx.Connection, SqlTrx))
        {
          _cmd.Parameters.Add("@pAccountId", SqlDbType.BigInt).Value = AccountId;
          _cmd.Parameters.Add("@pCode", SqlDbType.Int).Value = (Int32)CodeOperation;
          _cmd.Parameters.Add("@pCashierSessionId", SqlDbType.BigInt).Value = CashierSessionId;
          _cmd.Parameters.Add("@pNone", SqlDbType.Int).Value = (Int32)UndoStatus.None;

          using (SqlDataReader _reader = _cmd.ExecuteReader())
          {
            // No row is found when the account never had this code in the session, or when every
            // such row already has an undo status.
            if (!_reader.Read())
            {
              Error = UndoError.NoReversibleOperations;

              return false;
            }

            Operation = new AccountOperations.Operation();
            Operation.OperationId = Convert.ToInt64(_reader[0]);
            Operation.Code = (OperationCode)Convert.ToInt32(_reader[1]);
            Operation.AccountId = Convert.ToInt64(_reader[2]);
            Operation.CashierSessionId = Convert.ToInt64(_reader[3]);
            // A null user becomes 0. The other columns are converted without a null check.
            Operation.UserId = _reader.IsDBNull(4) ? 0 : Convert.ToInt64(_reader[4]);
            Operation.Amount = Convert.ToDecimal(_reader[5]);
            Operation.Redeemable = Convert.ToDecimal(_reader[6]);
            Operation.PromoRedeemable = Convert.ToDecimal(_reader[7]);
            Operation.NonRedemable = Convert.ToDecimal(_reader[8]);
            Operation.UndoStatus = UndoStatus.None;
            Operation.UndoOperationId = -1;

            // Example: with an RE balance of 30 and an operation RE delta of 50, the column is -20
            // and the undo is refused. Operation stays filled on this path even though false is
            // returned.
            if (Convert.ToDecimal(_reader[9]) < 0 || Convert.ToDecimal(_reader[10]) < 0 || Convert.ToDecimal(_reader[11]) < 0)
            {
              Error = UndoError.InsuficientBalance;

              return false;
            }
          }
        }

        Error = UndoError.None;

        return true;
      }
      catch (Exception _ex)
      {
        Log.Exception(_ex);
      }

      // This is reached only after an exception has been logged, with Error still Unknown.
      return false;
    }

    /// <summary>
    /// Undoes the operation OperationIdForUndo (the last reversible one of its code for the account
    /// in the cashier session) in one transaction: gives its balance deltas back, writes the undo
    /// operation (same code, status UndoOperation, linked to it) and marks it Undone, linked to the
    /// undo. VoucherList then holds the undo voucher when GenerateVoucherForUndo. Nothing is
    /// written when it refuses.
    /// </summary>
    public static Boolean UndoOperation(InputUndoOperation InputUndoOperation, out ArrayList VoucherList)
    {
      AccountOperations.Operation _operation;
      UndoError _error;
      StringBuilder _sb;
      Int64 _undo_operation_id;
      Dictionary<String, Decimal> _concepts;
      Voucher _voucher;

      // The list is created before anything else, so it is empty but not null on every failure
      // path.
      VoucherList = new ArrayList();

      try
      {
        using (DB_TRX _db_trx = new DB_TRX())
        {
          // The lookup runs on the same transaction as the writes below. The checked balances are
          // the ones the movement then changes.
          if (!GetLastReversibleOperation(InputUndoOperation.CodeOperation, InputUndoOperation.CardData.AccountId,
                                          InputUndoOperation.CashierSessionInfo.CashierSessionId, out _operation, out _error, _db_trx.SqlTransaction))
          {
            Log.Error("UndoOperation: account " + InputUndoOperation.CardData.AccountId + ", code " + InputUndoOperation.CodeOperation + ": " + _error);

            return false;
          }

          // When OperationIdForUndo is 0 or less, whatever operation is last gets undone. A
          // positive id must match that operation, or nothing is written.
          if (InputUndoOperation.OperationIdForUndo > 0 && InputUndoOperation.OperationIdForUndo != _operation.OperationId)
          {
            Log.Error("UndoOperation: operation " + InputUndoOperation.OperationIdForUndo + " is not the last reversible one");

            return false;
          }

          // The undo row keeps the original's code and positive Amount, with every delta negated.
          // Max devolution drops by the redeemable delta when it was positive. For example,
          // Redeemable 50 gives -50, while Redeemable -20 gives 0.
          _undo_operation_id = AccountOperations.DB_InsertMovement(_operation.AccountId, _operation.Code, InputUndoOperation.CashierSessionInfo, _operation.Amount,
                                                                   -(Decimal)_operation.Redeemable, -(Decimal)_operation.PromoRedeemable, -(Decimal)_operation.NonRedemable,
                                                                   -Math.Max(0, (Decimal)_operation.Redeemable), _db_trx.SqlTransaction);

          _sb = new StringBuilder();
          // This marks the new row as an undo operation pointing at the original.
          _sb.AppendLine("UPDATE  ACCOUNT_OPERATIONS                                                         ");
          _sb.AppendLine("   SET  AO_UNDO_STATUS = @pUndoOperation, AO_UNDO_OPERATION_ID = @pOperationId     ");
          _sb.AppendLine(" WHERE  AO_OPERATION_ID = @pUndoOperationId;                                        ");
          // This marks the original as Undone pointing at the undo row. Once it is no longer None,
          // GetLastReversibleOperation skips it.
          _sb.AppendLine("UPDATE  ACCOUNT_OPERATIONS                                                         ");
          _sb.AppendLine("   SET  AO_UNDO_STATUS = @pUndone, AO_UNDO_OPERATION_ID = @pUndoOperationId        ");
          _sb.AppendLine(" WHERE  AO_OPERATION_ID = @pOperationId;                                            ");

          using (SqlCommand _cmd = new SqlCommand(_sb.ToString(), _db_trx.SqlTransaction.Connection, _db_trx.SqlTransaction))
          {
            _cmd.Parameters.Add("@pUndoOperation", SqlDbType.Int).Value = (Int32)UndoStatus.UndoOperation;
            _cmd.Parameters.Add("@pUndone", SqlDbType.Int).Value = (Int32)UndoStatus.Undone;
            _cmd.Parameters.Add("@pOperationId", SqlDbType.BigInt).Value = _operation.OperationId;
            _cmd.Parameters.Add("@pUndoOperationId", SqlDbType.BigInt).Value = _undo_operation_id;
            _cmd.ExecuteNonQuery();
          }

          // The movement and both status updates become visible together at this commit.
          _db_trx.SqlTransaction.Commit();
        }

        // The voucher is built after the commit. A failure while building it is logged and returns
        // false, but the undo stays written.
        if (InputUndoOperation.GenerateVoucherForUndo)
        {
          _concepts = new Dictionary<String, Decimal>();
          // The voucher amounts are the original operation's amounts negated. Each concept key
          // comes from a resource string, and the keys must be distinct for Add to succeed.
          _concepts.Add(Resource.String("STR_UNDO_VOUCHER_REDEEMABLE"), -(Decimal)_operation.Redeemable);
          _concepts.Add(Resource.String("STR_UNDO_VOUCHER_PROMO_REDEEMABLE"), -(Decimal)_operation.PromoRedeemable);
          _concepts.Add(Resource.String("STR_UNDO_VOUCHER_PROMO_NOT_REDEEMABLE"), -(Decimal)_operation.NonRedemable);
          _concepts.Add(Resource.String("STR_UNDO_VOUCHER_TOTAL"), -(Decimal)_operation.Amount);

          // The title resource receives the undo id, the original id and the code, in that order.
          _voucher = Voucher.Create(Resource.String("STR_UNDO_VOUCHER_TITLE", _undo_operation_id, _operation.OperationId, _operation.Code), _concepts);
          _voucher.OperationCode = _operation.Code;
          _voucher.VoucherDateTime = DateTime.Now;
          VoucherList.Add(_voucher);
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
