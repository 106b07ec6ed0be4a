/*
 * Records a site jackpot award: when, which jackpot by index and name, the provider and terminal
 * it fell on, the winning account, the amount as Currency and whether it was paid.
 */
using System;
using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The site jackpot an account has won.
    /// </summary>
    public class TypeSiteJackpotWinnerDto
    {
        public DateTime AwardedDate { get; set; }
        public int JackpotIndex { get; set; }
        public string JackpotName { get; set; }
        public string AwardedOnProviderName { get; set; }
        public int AwardedOnTerminalId { get; set; }
        public string AwardedOnTerminalName { get; set; }
        public long AwardedToAccountId { get; set; }
        public string AwardedToAccountName { get; set; }
        public Currency Amount { get; set; }
        public bool Paid { get; set; }
    }
}
