using System;
using System.Collections.Generic;
using Bralavia.Constants.Legacy;
using Bralavia.Taxes.Application.BusinessLayer.Split;
using Bralavia.Taxes.Application.BusinessLayer.Split.Dtos;
using Bralavia.Vouchers.Application.Common.VoucherBusinessLogic;
using Bralavia.Vouchers.Application.VoucherBusinessLogics;
using WELVOLIA.Common.MultiPromos;

namespace WELVOLIA.Common
{
  /// <summary>
  /// An amount typed in for a redeem, and the preview of its voucher.
  /// </summary>
  public class AmountInput
  {
    /// <summary>
    /// The breakdown of the redeem that pays Amount (0: the whole balance) as voucher fields:
    /// TotalRedeem, Devolution, Prize, TAX1, TAX2, ... and TotalPayable. False when the split
    /// parameters cannot be read or the balance cannot pay it.
    /// </summary>
    public Boolean PreviewVoucherExternalKiosk(Decimal Amount, Boolean ApplyTaxes, Voucher.VoucherTypes VoucherType, CardData Card, CASH_MODE CashMode, out VoucherPrintPreview Voucher)
    {
      ResponseDto<TypeSplitsDto> _splits;
      CashAmount _cash_amount;
      PromoBalance _chips_prize;
      TYPE_CASH_REDEEM _to_redeem;
      TYPE_CASH_REDEEM _to_promo;
      TYPE_CASH_REDEEM _to_offer;

      Voucher = null;

      _splits = new SplitBusinessLogic().ReadSplitParameters();
      if (!_splits.Success)
      {
        return false;
      }

      _cash_amount = new CashAmount();
      if (!_cash_amount.CalculateCashAmount(CashMode, _splits.DataOut, new PromoBalance(Card.AccountBalance, Card.PlayerTracking.TruncatedPoints), Amount,
                                            false, ApplyTaxes, false, Card, out _chips_prize, out _to_redeem, out _to_promo, out _to_offer,
                                            new List<VoucherValidationNumber>(), false))
      {
        return false;
      }

      Voucher = new VoucherPrintPreview();
      Voucher.Fields = _to_redeem.GetConcepts(_splits.DataOut, false);

      return true;
    }
  }
}
