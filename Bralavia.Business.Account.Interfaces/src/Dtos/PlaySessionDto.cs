/*
 * Describes one play session of an account: its times, opening and closing balances, play counts
 * as Number and amounts as Currency, so each amount can carry an ISO code.
 */
using System;
using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// A play session of an account.
    /// </summary>
    public class PlaySessionDto
    {
        public long PlaySessionId { get; set; }
        public DateTime Started { get; set; }
        public DateTime LastActivity { get; set; }
        public int SecondsSinceLastActivity { get; set; }
        /// <summary>
        /// Assigning a decimal goes through Currency's implicit operator, so 10m becomes Decimal 10
        /// with a null CurrencyIsoCode.
        /// </summary>
        public Currency InitialBalance { get; set; }
        public Currency FinalBalance { get; set; }
        public Number PlayedCount { get; set; }
        public Currency PlayedAmount { get; set; }
        public Number WonCount { get; set; }
        public Currency WonAmount { get; set; }
        public bool BalanceMismatch { get; set; }
        public Currency CashIn { get; set; }
        public Currency TotalCashIn { get; set; }
        public Currency TotalPlayedAmount { get; set; }
        public Currency TotalWonAmount { get; set; }
        public Currency TotalCashOut { get; set; }
    }
}
