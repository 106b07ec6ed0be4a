using System;
using Bralavia.Business.Account.Domain.Enums;

namespace WELVOLIA.Common
{
  public static partial class OperationUndo
  {
    /// <summary>
    /// What to undo: the operation, its account (or mobile-bank card) and the cashier session.
    /// </summary>
    public class InputUndoOperation
    {
      public OperationCode CodeOperation { get; set; }
      public CardData CardData { get; set; }
      public MBCardData MBCardData { get; set; }
      public Int64 OperationIdForUndo { get; set; }
      public CashierSessionInfo CashierSessionInfo { get; set; }
      public Int64 OperationId { get; set; }
      public Boolean GenerateVoucherForUndo { get; set; }
      public Boolean TransferToTerminalOperation { get; set; }
      public Boolean UseTodayOpening { get; set; }
      public Boolean ForceUndoTPV { get; set; }
    }
  }
}
