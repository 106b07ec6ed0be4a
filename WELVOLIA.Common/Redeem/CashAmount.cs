using System;
using System.Collections.Generic;
using System.Globalization;
using Bralavia.Constants.Legacy;
using Bralavia.Taxes.Application.BusinessLayer.Split.Dtos;
using WELVOLIA.Common.MultiPromos;

namespace WELVOLIA.Common
{
  /// <summary>
  /// The breakdown of a redeem: its gross amount, the devolution part (untaxed), the prize part,
  /// the taxes on the prize by tax number and what is paid after them.
  /// </summary>
  public class TYPE_CASH_REDEEM
  {
    public Decimal TotalRedeemable { get; set; }
    public Decimal Devolution { get; set; }
    public Decimal Prize { get; set; }
    public Dictionary<Int32, Decimal> Taxes { get; set; }
    public Decimal TotalRedeemAfterTaxes { get; set; }

    public TYPE_CASH_REDEEM()
    {
      Taxes = new Dictionary<Int32, Decimal>();
    }

    /// <summary>
    /// The concepts in order; a tax is keyed "TAX" and its number, or by its name.
    /// </summary>
    public Dictionary<String, Decimal> GetConcepts(TypeSplitsDto Splits, Boolean TaxByName)
    {
      Dictionary<String, Decimal> _concepts;

      _concepts = new Dictionary<String, Decimal>();
      _concepts.Add("TotalRedeem", TotalRedeemable);
      _concepts.Add("Devolution", Devolution);
      _concepts.Add("Prize", Prize);
      foreach (TaxOnPrizeDto _tax in Splits.TaxesOnPrize)
      {
        if (Taxes.ContainsKey(_tax.Index))
        {
          _concepts.Add(TaxByName ? _tax.Name : "TAX" + _tax.Index, Taxes[_tax.Index]);
        }
      }
      _concepts.Add("TotalPayable", TotalRedeemAfterTaxes);

      return _concepts;
    }
  }

  /// <summary>
  /// Works out the cash of a redeem. The devolution part, up to the account's max devolution, is
  /// paid untaxed; the rest is prize, taxed by each tax on prize of the split parameters.
  /// </summary>
  public class CashAmount
  {
    private Decimal m_max_payable;

    /// <summary>
    /// With TOTAL_REDEEM or an Amount of 0, the full redeem of the redeemable balance; otherwise
    /// the redeem whose payable part is Amount. False when the balance cannot pay it. The chips,
    /// commission and validation number arguments do not change a cash redeem.
    /// </summary>
    public Boolean CalculateCashAmount(CASH_MODE CashMode, TypeSplitsDto Splits, PromoBalance Balance, Currency Amount,
                                       Boolean IsChips, Boolean ApplyTaxes, Boolean IsCommission, CardData Card,
                                       out PromoBalance ChipsPrize, out TYPE_CASH_REDEEM ToRedeem, out TYPE_CASH_REDEEM ToPromo,
                                       out TYPE_CASH_REDEEM ToOffer, List<VoucherValidationNumber> ValidationNumbers, Boolean IsChipsSale)
    {
      Decimal _available;
      Decimal _max_devolution;
      Decimal _amount;
      Decimal _gross;
      Decimal _tax_pct;

      ChipsPrize = null;
      ToRedeem = new TYPE_CASH_REDEEM();
      ToPromo = new TYPE_CASH_REDEEM();
      ToOffer = new TYPE_CASH_REDEEM();

      _available = Balance.Balance.TotalRedeemable;
      _max_devolution = Math.Max(0, (Decimal)Card.MaxDevolution);
      _amount = Amount;
      _tax_pct = 0;
      if (ApplyTaxes)
      {
        foreach (TaxOnPrizeDto _tax in Splits.TaxesOnPrize)
        {
          _tax_pct += _tax.Pct / 100;
        }
      }

      m_max_payable = Breakdown(_available, _max_devolution, Splits, _tax_pct).TotalRedeemAfterTaxes;

      if (_amount < 0)
      {
        return false;
      }

      if (CashMode == CASH_MODE.TOTAL_REDEEM || _amount == 0)
      {
        _gross = _available;
      }
      else if (_amount <= Math.Min(_max_devolution, _available))
      {
        _gross = _amount;
      }
      else
      {
        if (_tax_pct >= 1)
        {
          return false;
        }

        // Payable grows by 0 or 1 cent a cent of gross: step to the least gross that pays Amount.
        _gross = Math.Round(_max_devolution + (_amount - _max_devolution) / (1 - _tax_pct), 2);
        while (Breakdown(_gross, _max_devolution, Splits, _tax_pct).TotalRedeemAfterTaxes < _amount)
        {
          _gross += 0.01m;
        }
        while (Breakdown(_gross - 0.01m, _max_devolution, Splits, _tax_pct).TotalRedeemAfterTaxes >= _amount)
        {
          _gross -= 0.01m;
        }
      }

      if (_gross > _available)
      {
        return false;
      }

      ToRedeem = Breakdown(_gross, _max_devolution, Splits, _tax_pct);

      return true;
    }

    /// <summary>
    /// Why the amount could not be paid, after CalculateCashAmount refused it.
    /// </summary>
    public void CalculateCashAmount_GetErrorMessage(Decimal TotalRedeemable, Currency Amount, CardData Card, out String ErrorMessage)
    {
      ErrorMessage = String.Format(CultureInfo.InvariantCulture,
                                   "The amount {0:0.00} cannot be paid: the redeemable balance {1:0.00} pays at most {2:0.00}.",
                                   (Decimal)Amount, TotalRedeemable, m_max_payable);
    }

    private static TYPE_CASH_REDEEM Breakdown(Decimal Gross, Decimal MaxDevolution, TypeSplitsDto Splits, Decimal TaxPct)
    {
      TYPE_CASH_REDEEM _redeem;
      Decimal _total_taxes;
      Decimal _rest;
      Decimal _tax;

      _redeem = new TYPE_CASH_REDEEM();
      _redeem.TotalRedeemable = Gross;
      _redeem.Devolution = Math.Min(Gross, MaxDevolution);
      _redeem.Prize = Gross - _redeem.Devolution;
      _total_taxes = TaxPct == 0 ? 0 : Math.Round(_redeem.Prize * TaxPct, 2, MidpointRounding.AwayFromZero);

      // Each tax is rounded on its own; the last one takes what is left of the rounded total.
      _rest = _total_taxes;
      for (Int32 _idx = 0; _idx < Splits.TaxesOnPrize.Count && TaxPct != 0; _idx++)
      {
        _tax = _idx == Splits.TaxesOnPrize.Count - 1
             ? _rest
             : Math.Round(_redeem.Prize * Splits.TaxesOnPrize[_idx].Pct / 100, 2, MidpointRounding.AwayFromZero);
        _redeem.Taxes[Splits.TaxesOnPrize[_idx].Index] = _tax;
        _rest -= _tax;
      }
      _redeem.TotalRedeemAfterTaxes = Gross - _total_taxes;

      return _redeem;
    }
  }
}
