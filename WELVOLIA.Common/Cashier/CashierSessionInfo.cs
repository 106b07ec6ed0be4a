using System;

namespace WELVOLIA.Common
{
  /// <summary>
  /// An open cashier session: its id, the cashier terminal and the user working on it.
  /// </summary>
  public class CashierSessionInfo
  {
    public Int64 CashierSessionId { get; set; }
    public Int32 UserId { get; set; }
    public String UserName { get; set; }
    public Int32 TerminalId { get; set; }
    public String TerminalName { get; set; }

    public override String ToString()
    {
      return String.Format("Session: {0}, User: {1} ({2}), Terminal: {3} ({4})", CashierSessionId, UserId, UserName, TerminalId, TerminalName);
    }
  }
}
