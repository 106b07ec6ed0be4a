/*
 * Reports the open play session of an account that was looked up by external id. It repeats the
 * members of the internal result and adds ExternalAccountId, without a shared base type, so the
 * two stay alike only when edited together.
 */
using System;
using Bralavia.Business.Account.Domain.Enums;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The open play session of an account found by its external id.
    /// </summary>
    public class CheckOpenedPlaySessionExternalOutDto
    {
        public string ExternalAccountId { get; set; }
        public long SessionId { get; set; }
        public long AccountId { get; set; }
        /// <summary>
        /// TerminalId is a long here, while the terminal ids in CashierSessionInfoDto and
        /// AccountDto are int.
        /// </summary>
        public long TerminalId { get; set; }
        public string TerminalName { get; set; }
        public decimal TotalIn { get; set; }
        public decimal TotalOut { get; set; }
        public decimal PlayedAmount { get; set; }
        public decimal WonAmount { get; set; }
        public PlaySessionStatus SessionStatus { get; set; }
        public bool CanBeClosed { get; set; }
        public DateTime SessionDatetime { get; set; }
    }
}
