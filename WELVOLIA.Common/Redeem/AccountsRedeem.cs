using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Constants.Legacy;
using Bralavia.Logger;
using Bralavia.Taxes.Application.BusinessLayer.Split;
using Bralavia.Taxes.Application.BusinessLayer.Split.Dtos;
using Bralavia.Vouchers.Application.VoucherBusinessLogics;
using WELVOLIA.Common.ExternalPaymentAndSaleValidation;
using WELVOLIA.Common.MultiPromos;

namespace WELVOLIA.Common
{
  public static class AccountsRedeem
  {
    /// <summary>
    /// Redeems the account's credit in the caller's transaction: works out the redeem (the whole
    /// balance with TOTAL_REDEEM, else the one that pays Amount), debits its gross amount
    /// (redeemable first, then promotional redeemable), lowers the max devolution by its
    /// devolution part and writes the operation (code CashOut when NotSet is given). Returns the
    /// operation id and, when PrintVoucher, the voucher listing the concepts. The payment order,
    /// validation numbers, source operation and ticket arguments do not change a cash redeem.
    /// </summary>
    public static Boolean DB_CardCreditRedeem(Int64 AccountId, WithholdData Withhold, PaymentOrder PaymentOrder, Decimal Amount,
                                              CASH_MODE CashMode, List<VoucherValidationNumber> ValidationNumbers,
                                              CreditRedeemSourceOperationType SourceOperationType, String SourceReference,
                                              OperationCode OperationCode, SqlTransaction SqlTrx, Boolean IsSystemRedeem,
                                              CashierSessionInfo CashierSessionInfo, out Currency ChipsAmount, out ArrayList VoucherList,
                                              out Boolean OneIsOpen, out String ErrorStr, ref Int64 OperationId,
                                              String TicketNumber, String Comment, Int64 RelatedOperationId, Int32 TerminalId,
                                              Boolean IsChipsSale, Boolean PrintVoucher)
    {
      CardData _card;
      ResponseDto<TypeSplitsDto> _splits;
      CashAmount _cash_amount;
      PromoBalance _chips_prize;
      TYPE_CASH_REDEEM _to_redeem;
      TYPE_CASH_REDEEM _to_promo;
      TYPE_CASH_REDEEM _to_offer;
      Decimal _re_debit;
      Decimal _promo_re_debit;

      ChipsAmount = 0;
      VoucherList = new ArrayList();
      OneIsOpen = false;
      ErrorStr = String.Empty;

      try
      {
        _card = new CardData();
        if (!CardData.DB_CardGetAllData(AccountId, _card, SqlTrx))
        {
          ErrorStr = "Account not found";

          return false;
        }

        OneIsOpen = _card.IsLoggedIn;
        if (OneIsOpen)
        {
          ErrorStr = "Account has a play session";

          return false;
        }

        _splits = new SplitBusinessLogic().ReadSplitParameters();
        _cash_amount = new CashAmount();
        if (!_splits.Success
            || !_cash_amount.CalculateCashAmount(CashMode, _splits.DataOut, new PromoBalance(_card.AccountBalance, _card.PlayerTracking.TruncatedPoints), Amount,
                                                 IsChipsSale, true, false, _card, out _chips_prize, out _to_redeem, out _to_promo, out _to_offer,
                                                 ValidationNumbers, IsChipsSale))
        {
          _cash_amount.CalculateCashAmount_GetErrorMessage(_card.AccountBalance.TotalRedeemable, Amount, _card, out ErrorStr);

          return false;
        }

        _re_debit = Math.Min(_to_redeem.TotalRedeemable, _card.AccountBalance.Redeemable);
        _promo_re_debit = _to_redeem.TotalRedeemable - _re_debit;

        OperationId = AccountOperations.DB_InsertMovement(AccountId, OperationCode == OperationCode.NotSet ? OperationCode.CashOut : OperationCode, CashierSessionInfo,
                                                          _to_redeem.TotalRedeemable, -_re_debit, -_promo_re_debit, 0, -_to_redeem.Devolution, SqlTrx);

        if (PrintVoucher)
        {
          VoucherList.Add(Voucher.Create("Withdrawal " + OperationId + " - " + Withhold.HolderFullName, _to_redeem.GetConcepts(_splits.DataOut, true)));
        }

        return true;
      }
      catch (Exception _ex)
      {
        Log.Exception(_ex);
        ErrorStr = _ex.Message;
      }

      return false;
    }
  }
}
