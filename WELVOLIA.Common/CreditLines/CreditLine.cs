using System;
using Bralavia.Business.Account.Domain.Enums;

namespace WELVOLIA.Common.CreditLines
{
  /// <summary>
  /// An account's credit line: its limit, extension and the amount spent from it.
  /// </summary>
  public class CreditLine
  {
    public Int64 Id { get; set; }
    public Int64 AccountId { get; set; }
    public StatusDefinition Status { get; set; }
    public Currency ExtensionAmount { get; set; }
    public Currency LimitAmount { get; set; }
    public Currency SpentAmount { get; set; }
    public Boolean Exists { get; set; }
  }
}
