/*
 * Holds an account's balance split into three buckets, plus reserve flags, credits, custody,
 * chip-sale and tax figures, and nested balances of the same shape. Only the three bucket amounts
 * feed the computed totals, which are recalculated on every read and never stored.
 */
using System;

namespace WELVOLIA.Common.MultiPromos
{
  /// <summary>
  /// An account's balance by bucket: redeemable, promotional redeemable and promotional not
  /// redeemable; the totals are worked out from them.
  /// </summary>
  public class AccountBalance
  {
    public Decimal Redeemable { get; set; }
    public Decimal PromoRedeemable { get; set; }
    public Decimal PromoNotRedeemable { get; set; }
    /// <summary>
    /// Reserved is not counted in any of the totals below.
    /// </summary>
    public Decimal Reserved { get; set; }
    public Boolean ReservedDiscounted { get; set; }
    public Boolean ModeReserved { get; set; }
    public Boolean ModeReservedChanged { get; set; }
    public Boolean GetOnlyReserved { get; set; }
    public Decimal BucketNRCredit { get; set; }
    public Decimal BucketRECredit { get; set; }
    public Decimal CustodyProvision { get; set; }
    public Decimal Operation_ChipsSalesRemainingAmount { get; set; }
    public Decimal Account_ChipsSalesRemainingAmount { get; set; }
    public Decimal TotalPayable { get; set; }
    public Decimal TotalTax { get; set; }
    public AccountBalance BalanceEGM { get; set; }
    public AccountBalance BalanceEGMReservedFBM { get; set; }

    public AccountBalance()
    {
    }

    public AccountBalance(Decimal Redeemable, Decimal PromoRedeemable, Decimal PromoNotRedeemable)
    {
      this.Redeemable = Redeemable;
      this.PromoRedeemable = PromoRedeemable;
      this.PromoNotRedeemable = PromoNotRedeemable;
    }

    public Decimal TotalRedeemable
    {
      get
      {
        // Example: Redeemable 100 and PromoRedeemable 20 give 120. PromoNotRedeemable is not
        // included.
        return Redeemable + PromoRedeemable;
      }
    }

    public Decimal TotalNotRedeemable
    {
      get
      {
        return PromoNotRedeemable;
      }
    }

    public Decimal TotalBalance
    {
      get
      {
        // Continuing the example, PromoNotRedeemable 5 makes the total 125.
        return TotalRedeemable + TotalNotRedeemable;
      }
    }
  }
}
