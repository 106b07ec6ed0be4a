using System;

namespace WELVOLIA.Common.MultiPromos
{
  /// <summary>
  /// The balance a redeem is worked out from; the points given with it do not change a cash
  /// redeem.
  /// </summary>
  public class PromoBalance
  {
    public AccountBalance Balance { get; set; }

    public PromoBalance(AccountBalance Balance, Points Points)
    {
      this.Balance = Balance;
    }
  }
}
