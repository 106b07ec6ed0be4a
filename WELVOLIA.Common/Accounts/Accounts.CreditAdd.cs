using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Logger;
using Bralavia.Vouchers.Application.VoucherBusinessLogics;
using WELVOLIA.Common.MultiPromos;

namespace WELVOLIA.Common
{
  public static partial class Accounts
  {
    /// <summary>
    /// Adds credit to the account in the caller's transaction: RedeemableAmount to the redeemable
    /// balance (raising the max devolution by it) and NotRedeemableAmount to the promotional not
    /// redeemable balance, and writes the operation with OperationCode and those deltas.
    /// OutputParams holds the balances before and after, the operation id and its voucher. False
    /// when the account is unknown or the write fails.
    /// </summary>
    public static Boolean DB_CardCreditAdd(Int64 AccountId, Currency RedeemableAmount, Currency NotRedeemableAmount,
                                           OperationCode OperationCode, CashierSessionInfo CashierSessionInfo,
                                           out RechargeOutputParameters OutputParams, SqlTransaction SqlTrx)
    {
      CardData _card;
      StringBuilder _sb;
      Dictionary<String, Decimal> _concepts;
      Voucher _voucher;

      OutputParams = new RechargeOutputParameters();

      try
      {
        _card = new CardData();
        if (!CardData.DB_CardGetAllData(AccountId, _card, SqlTrx))
        {
          Log.Error("DB_CardCreditAdd: account not found. AccountId: " + AccountId);

          return false;
        }

        _sb = new StringBuilder();
        _sb.AppendLine("UPDATE  ACCOUNTS                                                  ");
        _sb.AppendLine("   SET  AC_RE_BALANCE       = AC_RE_BALANCE + @pRedeemable          ");
        _sb.AppendLine("      , AC_PROMO_NR_BALANCE = AC_PROMO_NR_BALANCE + @pNotRedeemable ");
        _sb.AppendLine("      , AC_MAX_DEVOLUTION   = AC_MAX_DEVOLUTION + @pRedeemable      ");
        _sb.AppendLine(" WHERE  AC_ACCOUNT_ID = @pAccountId;                               ");
        _sb.AppendLine("INSERT INTO ACCOUNT_OPERATIONS (AO_DATETIME, AO_CODE, AO_ACCOUNT_ID, AO_CASHIER_SESSION_ID, AO_USER_ID ");
        _sb.AppendLine("                              , AO_AMOUNT, AO_RE_DELTA, AO_PROMO_RE_DELTA, AO_PROMO_NR_DELTA)     ");
        _sb.AppendLine("     VALUES (@pNow, @pCode, @pAccountId, @pCashierSessionId, @pUserId                              ");
        _sb.AppendLine("           , @pAmount, @pRedeemable, 0, @pNotRedeemable);                                          ");
        _sb.AppendLine("SELECT last_insert_rowid();                                                                         ");

        using (SqlCommand _cmd = new SqlCommand(_sb.ToString(), SqlTrx.Connection, SqlTrx))
        {
          _cmd.Parameters.Add("@pRedeemable", SqlDbType.Money).Value = (Decimal)RedeemableAmount;
          _cmd.Parameters.Add("@pNotRedeemable", SqlDbType.Money).Value = (Decimal)NotRedeemableAmount;
          _cmd.Parameters.Add("@pAccountId", SqlDbType.BigInt).Value = AccountId;
          _cmd.Parameters.Add("@pNow", SqlDbType.DateTime).Value = DateTime.Now;
          _cmd.Parameters.Add("@pCode", SqlDbType.Int).Value = (Int32)OperationCode;
          _cmd.Parameters.Add("@pCashierSessionId", SqlDbType.BigInt).Value = CashierSessionInfo.CashierSessionId;
          _cmd.Parameters.Add("@pUserId", SqlDbType.Int).Value = CashierSessionInfo.UserId;
          _cmd.Parameters.Add("@pAmount", SqlDbType.Money).Value = RedeemableAmount + NotRedeemableAmount;

          OutputParams.OperationId = Convert.ToInt64(_cmd.ExecuteScalar());
        }

        OutputParams.InitialBalance = _card.AccountBalance;
        OutputParams.FinalBalance = new AccountBalance(_card.AccountBalance.Redeemable + RedeemableAmount,
                                                       _card.AccountBalance.PromoRedeemable,
                                                       _card.AccountBalance.PromoNotRedeemable + NotRedeemableAmount);

        _concepts = new Dictionary<String, Decimal>();
        _concepts.Add("Initial balance", _card.AccountBalance.TotalBalance);
        _concepts.Add("Redeemable", RedeemableAmount);
        if (NotRedeemableAmount != 0)
        {
          _concepts.Add("Not redeemable", NotRedeemableAmount);
        }
        _concepts.Add("Final balance", OutputParams.FinalBalance.TotalBalance);

        _voucher = Voucher.Create("Recharge " + OutputParams.OperationId + " - " + _card.PlayerTracking.HolderName, _concepts);
        _voucher.OperationCode = OperationCode;
        _voucher.VoucherDateTime = DateTime.Now;
        OutputParams.VoucherList.Add(_voucher);

        return true;
      }
      catch (Exception _ex)
      {
        Log.Exception(_ex);
        OutputParams.ErrorMessage = _ex.Message;
      }

      return false;
    }
  }
}
