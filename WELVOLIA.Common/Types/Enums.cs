namespace WELVOLIA.Common
{
  /// <summary>
  /// The credit type of a promotion; the numbers match the domain's AccountPromoCreditType.
  /// </summary>
  public enum ACCOUNT_PROMO_CREDIT_TYPE
  {
    UNKNOWN = 0,
    NR1 = 1,
    NR2 = 2,
    REDEEMABLE = 3,
    POINT = 4,
    UNR1 = 5,
    UNR2 = 6,
    NR3 = 7,
    REDEEMABLE_IN_KIND = 8
  }
}
