using Bralavia.Business.Common.Domain.Enums;

namespace Bralavia.Business.Common.Domain.Entities
{
    /// <summary>
    /// An open cashier session: its id, the cashier terminal and the user working on it.
    /// </summary>
    public class CashierSessionInfo
    {
        public long CashierSessionId { get; set; }
        public int TerminalId { get; set; }
        public string TerminalName { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public UserType UserType { get; set; }
    }
}
