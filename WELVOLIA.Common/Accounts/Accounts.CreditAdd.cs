using System;
using System.Collections.Generic;
using System.Data.SqlClient;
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

        OutputParams.OperationId = AccountOperations.DB_InsertMovement(AccountId, OperationCode, CashierSessionInfo, RedeemableAmount + NotRedeemableAmount,
                                                                       RedeemableAmount, 0, NotRedeemableAmount, RedeemableAmount, SqlTrx);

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
