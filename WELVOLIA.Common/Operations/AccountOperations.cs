using System;
using Bralavia.Business.Account.Domain.Enums;

namespace WELVOLIA.Common
{
  public static class AccountOperations
  {
    /// <summary>
    /// One row of the account's operations: its code, amounts by bucket and undo state.
    /// </summary>
    public class Operation
    {
      public Int64 OperationId { get; set; }
      public Int64 AccountId { get; set; }
      public OperationCode Code { get; set; }
      public Int64 CashierSessionId { get; set; }
      public Int64 MbAccountId { get; set; }
      public Currency Amount { get; set; }
      public Currency Redeemable { get; set; }
      public Currency NonRedemable { get; set; }
      public Currency NonRedemable2 { get; set; }
      public Currency WonLock { get; set; }
      public Int64 PromoId { get; set; }
      public Currency PromoRedeemable { get; set; }
      public Currency PromoNonRedeemable { get; set; }
      public Int64 OperationData { get; set; }
      public Boolean AutomaticallyPrinted { get; set; }
      public UndoStatus UndoStatus { get; set; }
      public Int64 UndoOperationId { get; set; }
      public Int64 UserId { get; set; }
    }
  }
}
