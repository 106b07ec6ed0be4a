/*
 * Holds the state of an MB card: holder, block flag, track data, cash limits and amounts, session
 * state, last terminal and activity, and over and short cash for the card and its session. All
 * members are plain auto-properties, so the Currency amounts are not reconciled with one another
 * here.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    using System;
    using Bralavia.Business.Common.Domain.Entities;

    public class MBCardData
    {
        public long CardId { get; set; }
        public string HolderName { get; set; }
        public bool Blocked { get; set; }
        /// <summary>
        /// TrackData and CardTrackData are set independently, and neither is derived from the
        /// other.
        /// </summary>
        public string TrackData { get; set; }
        public CardTrackData CardTrackData { get; set; }
        public Currency SalesLimit { get; set; }
        public Currency InitialLimit { get; set; }
        public Currency DisposedCash { get; set; }
        public Currency DepositCash { get; set; }
        public Currency LimitExtensions { get; set; } 
        public Currency PendingCash { get; set; }
        public Currency BalanceLost { get; set; }
        public bool SessionClosed { get; set; }
        public string Pin { get; set; }
        public Currency TotalLimit { get; set; } 
        public Currency RechargeLimit { get; set; }
        public int NumberOfRechargesLimit { get; set; }
        public string EmployeeCode { get; set; }
        public long Timestamp { get; set; }
        public int SiteId { get; set; }
        public int LastTerminalId { get; set; }
        public string LastTerminalName { get; set; }
        /// <summary>
        /// LastActivity keeps DateTime.MinValue if it is never assigned.
        /// </summary>
        public DateTime LastActivity { get; set; }
        public long CurrentCashierSessionId { get; set; }
        public bool HadMovementsInThisCashierSession { get; set; }
        /// <summary>
        /// OverCash and ShortFallCash sit beside the per-session OverCashSession and
        /// ShortFallCashSession, and each pair is set separately.
        /// </summary>
        public Currency OverCash { get; set; }               
        public Currency ShortFallCash { get; set; }
        public Currency OverCashSession { get; set; }
        public Currency ShortFallCashSession { get; set; }
        public int UserId { get; set; }
        public bool IsVirtualCard { get; set; }
    }
}
