using System;
using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// A jackpot award along with where it was won and who it was paid to.
    /// </summary>
    public class TypeSiteJackpotWinner
    {
        #region Properties
        public DateTime AwardedDate { get; set; }
        public Int32 JackpotIndex { get; set; }
        public String JackpotName { get; set; }
        public String AwardedOnProviderName { get; set; }
        public Int32 AwardedOnTerminalId { get; set; }
        public String AwardedOnTerminalName { get; set; }
        public Int64 AwardedToAccountId { get; set; }
        public String AwardedToAccountName { get; set; }
        public Currency Amount { get; set; }
        public Boolean Paid { get; set; }
        #endregion
    }
}
