using System;

namespace WELVOLIA.Common.MultiPromos
{
  /// <summary>
  /// An account's balance together with its points.
  /// </summary>
  public class PromoBalance
  {
    public AccountBalance Balance { get; set; }
    public Points Points { get; set; }

    public PromoBalance(AccountBalance Balance, Points Points)
    {
      this.Balance = Balance;
      this.Points = Points;
    }
  }
}
