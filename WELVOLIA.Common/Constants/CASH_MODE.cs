namespace Bralavia.Constants.Legacy
{
  /// <summary>
  /// How a redeem is paid: the whole redeemable balance or only the amount asked for. The kiosk
  /// modes are the same two modes under the kiosk's names.
  /// </summary>
  public enum CASH_MODE
  {
    TOTAL_REDEEM = 0,
    ONLY_REDEEMABLE = 1,
    WITHDRAWAL_NOTEACCEPTOR = TOTAL_REDEEM,
    PARTIAL_REDEMP_TICKET = ONLY_REDEEMABLE
  }

  /// <summary>
  /// The operation a credit redeem comes from; None for a plain redeem.
  /// </summary>
  public enum CreditRedeemSourceOperationType
  {
    None = 0
  }
}
