namespace WELVOLIA.Common.Common
{
  /// <summary>
  /// The result of a cash desk draw played with a recharge.
  /// </summary>
  public class Result
  {
    public OutCashPrizeMode CashPrizeMode { get; set; }
  }
}
