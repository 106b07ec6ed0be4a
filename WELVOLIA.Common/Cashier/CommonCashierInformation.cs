using System;

namespace WELVOLIA.Common
{
  /// <summary>
  /// The cashier (session, user and terminal) that the writes that follow are made for.
  /// </summary>
  public static class CommonCashierInformation
  {
    private static CashierSessionInfo m_cashier_session_info = new CashierSessionInfo();

    public static CashierSessionInfo CashierSessionInfo
    {
      get
      {
        return m_cashier_session_info;
      }
    }

    public static void SetCashierInformation(Int64 CashierSessionId, Int32 UserId, String UserName, Int32 TerminalId, String TerminalName)
    {
      m_cashier_session_info = new CashierSessionInfo()
      {
        CashierSessionId = CashierSessionId,
        UserId = UserId,
        UserName = UserName,
        TerminalId = TerminalId,
        TerminalName = TerminalName
      };
    }
  }
}
