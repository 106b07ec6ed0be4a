/*
 * Reports the open play session found for an externally identified account: the session, the
 * internal account and terminal ids, money in and out, played and won amounts, status, whether it
 * can be closed, and the session time.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    using Bralavia.Business.Account.Domain.Enums;

    public class CheckOpenedPlaySessionExternalResponse
    {
        public string ExternalAccountId { get; set; }
        public long SessionId { get; set; }
        public long AccountId { get; set; }
        public long TerminalId { get; set; }
        public string TerminalName { get; set; }
        public decimal TotalIn { get; set; }
        public decimal TotalOut { get; set; }
        public decimal PlayedAmount { get; set; }
        public decimal WonAmount { get; set; }
        public PlaySessionStatus SessionStatus { get; set; }
        public bool CanBeClosed { get; set; }
        public System.DateTime SessionDatetime { get; set; }
    }
}
