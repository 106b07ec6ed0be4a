using Bralavia.Business.Account.Domain.Enums;
using WELVOLIA.Common.Promotion;

namespace WELVOLIA.Common
{
  /// <summary>
  /// A promotion as the cashier applies it to an account.
  /// </summary>
  public class AccountPromotion : TYPE_PROMOTION_DATA
  {
  }

  /// <summary>
  /// The providers a promotion is limited to.
  /// </summary>
  public class ProviderList
  {
    public ProviderListType ListType { get; set; }
  }

  /// <summary>
  /// The terminals a promotion is limited to.
  /// </summary>
  public class TerminalList
  {
    public TerminalListType ListType { get; set; }
  }
}
