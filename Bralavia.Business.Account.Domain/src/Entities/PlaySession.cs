using System;

using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// Session snapshot with balances and counters; the Total* members are kept apart from the
    /// per-session amounts such as CashIn, PlayedAmount and WonAmount.
    /// </summary>
    public class PlaySession
    {
        public Int64 PlaySessionId { get; set; }
        public DateTime Started { get; set; }
        public DateTime LastActivity { get; set; }
        /// <summary>
        /// Seconds elapsed since LastActivity, held as a separate value instead of being derived
        /// here.
        /// </summary>
        public Int32 SecondsSinceLastActivity { get; set; }
        public Currency InitialBalance { get; set; }
        public Currency FinalBalance { get; set; }
        public Number PlayedCount { get; set; }
        public Currency PlayedAmount { get; set; }
        public Number WonCount { get; set; }
        public Currency WonAmount { get; set; }
        /// <summary>
        /// Set when the final balance does not agree with the recorded movements.
        /// </summary>
        public bool BalanceMismatch { get; set; }

        public Currency CashIn { get; set; }
        public Currency TotalCashIn { get; set; }
        public Currency TotalPlayedAmount { get; set; }
        public Currency TotalWonAmount { get; set; }
        public Currency TotalCashOut { get; set; }
    }

    /// <summary>
    /// Flat report row in which amounts are plain decimals and durations are preformatted strings
    /// instead of Currency and TimeSpan values.
    /// </summary>
    public class PlaySessionsByRange
    {
        // MAPPING
        public string TerminalId { get; set; }
        public string Provider { get; set; }
        public string Vendor { get; set; }
        public string TerminalName { get; set; }
        public string FloorID { get; set; }
        public string Denomination { get; set; }
        public DateTime SessionStarted { get; set; }
        public DateTime SessionFinished { get; set; }
        /// <summary>
        /// Kept as text, so it cannot be summed or sorted as a time span.
        /// </summary>
        public string Duration { get; set; }
        public string SessionStatus { get; set; }
        public string AccountId { get; set; }
        public string AccountHolder { get; set; }
        /// <summary>
        /// The redeemable and non-redeemable groups below split these totals by credit type.
        /// </summary>
        public decimal TotalIn { get; set; }
        public decimal TotalPlayed { get; set; }
        public decimal TotalWon { get; set; }
        public decimal StatisticalNetWinTotal { get; set; }
        public decimal TotalOut { get; set; }
        public decimal NetWinTotal { get; set; }
        public decimal TotalDiscrepancy { get; set; }
        public decimal HandpaysAmount { get; set; }
        public decimal HandpaysPaidAmount { get; set; }
        public int NumberOfPlays { get; set; }
        public int NumberOfWins { get; set; }
        public decimal AverageBetPerPlay { get; set; }
        public decimal RedeemableTotalIn { get; set; }
        public decimal RedeemablePlayed { get; set; }
        public decimal RedeemableWon { get; set; }
        public decimal RedeemableTotalOut { get; set; }
        public decimal RedeemableNetwin { get; set; }
        public decimal NonRedeemableTotalIn { get; set; }
        public decimal NonRedeemablePlayed { get; set; }
        public decimal NonRedeemableWon { get; set; }
        public decimal NonRedeemableTotalOut { get; set; }
        public decimal NonRedeemableNetwin { get; set; }
        public decimal TotalRecharges { get; set; }
        public decimal CalculatedPoints { get; set; }
        public decimal AssignedPoints { get; set; }
    }


}
