/*
 * Carries one play session of a terminal as GetPlaySessionsByRange answers it: labels, start and
 * finish times, the account and holder, money totals, play counts and points. The surrounding
 * IRequestResult's Values collection can hold one per session.
 */
using System;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// A play session of a terminal in a date range.
    /// </summary>
    public class GetPlaySessionsByRangeOutDto
    {
        public string TerminalId { get; set; }
        public string Provider { get; set; }
        public string Vendor { get; set; }
        public string TerminalName { get; set; }
        public string FloorID { get; set; }
        /// <summary>
        /// Held as text, not a number, so it must be parsed before any arithmetic.
        /// </summary>
        public string Denomination { get; set; }
        public DateTime SessionStarted { get; set; }
        public DateTime SessionFinished { get; set; }
        /// <summary>
        /// Stored as text beside SessionStarted and SessionFinished; nothing here computes it from
        /// them, so each is set separately.
        /// </summary>
        public string Duration { get; set; }
        public string SessionStatus { get; set; }
        public string AccountId { get; set; }
        public string AccountHolder { get; set; }
        /// <summary>
        /// Money totals in this class are bare decimals with no currency code, unlike the Currency
        /// values of PlaySessionDto.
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
        /// <summary>
        /// Nothing in the class ties the redeemable and non-redeemable groups to the overall
        /// totals; each property is set on its own.
        /// </summary>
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
