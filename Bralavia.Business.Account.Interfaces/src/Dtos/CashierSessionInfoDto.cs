using Bralavia.Business.Account.Interfaces.Dtos.Enums;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// An open cashier session: its id, the cashier terminal and the user working on it.
    /// </summary>
    public class CashierSessionInfoDto
    {
        public long CashierSessionId { get; set; }
        public int TerminalId { get; set; }
        public string TerminalName { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public UserTypeDto UserType { get; set; }
    }
}
