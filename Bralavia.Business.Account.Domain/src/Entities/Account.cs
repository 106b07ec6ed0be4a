/*
 * Holds the state of one player account: balances, blocking, card and credit-line details, the
 * terminal it is logged in on, a validity window, promotion counters and player tracking data.
 * Every member is an auto-property with no constructor or checks. Reference-typed members such as
 * Balance, the two dictionaries and PlayerTracking stay null until a caller assigns them. Related
 * flags and values are separate fields, and nothing here keeps them in step.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    using System;
    using System.Collections.Generic;
    using Bralavia.Business.Account.Domain.Enums;
    using Bralavia.Business.Common.Domain.Entities;

    public class Account
    {
        public long Id { get; set; }
        /// <summary>
        /// Balance and CurrentBalance are separate properties of different types, so setting one
        /// leaves the other unchanged.
        /// </summary>
        public AccountBalance Balance { get; set; }
        public string BlockDescription { get; set; }
        /// <summary>
        /// Blocked, BlockReason and BlockDescription are set independently, so setting Blocked to
        /// false does not clear the reason or the description.
        /// </summary>
        public bool Blocked { get; set; }
        public AccountBlockReason BlockReason { get; set; }
        public CancellableData Cancellable { get; set; }
        public bool CardPaid { get; set; }
        public int CardReplacementCount { get; set; }
        public CreditLine CreditLineData { get; set; }
        public Currency CurrentBalance { get; set; }
        public PlaySession CurrentPlaySession { get; set; }
        public Currency Deposit { get; set; }
        public bool IsActiveC2Go { get; set; }
        public bool IsCardC2Go { get; set; }
        public bool IsLocked { get; set; }
        public bool IsLoggedIn { get; set; }
        public bool IsRecycled { get; set; }
        public bool IsSiteJackpotWinner { get; set; }
        public bool IsVirtualCard { get; set; }
        public AccountAcType AccountAcType { get; set; }
        public string LastC2GoTrackNumber { get; set; }
        public int LoggedInTerminalId { get; set; }
        public string LoggedInTerminalName { get; set; }
        public string LoggedInTerminalProvider { get; set; }
        public TerminalTypes LoggedInTerminalType { get; set; }
        public Currency MaxDevolution { get; set; }
        public Currency MaxDevolutionForChips { get; set; }
        public Currency NonRedeemableWonLock { get; set; }
        /// <summary>
        /// If they are never assigned, both validity bounds keep DateTime.MinValue, which sorts
        /// before any real date.
        /// </summary>
        public DateTime NotValidAfter { get; set; }
        public DateTime NotValidBefore { get; set; }
        public Currency Nr1Withhold { get; set; }
        /// <summary>
        /// Both dictionaries are null until assigned, so callers must create them before adding
        /// counts keyed by credit type.
        /// </summary>
        public Dictionary<AccountPromoCreditType, int> NumberOfCoverCouponByCreditType { get; set; }
        public Dictionary<AccountPromoCreditType, int> NumberOfPromosByCreditType { get; set; }
        public PlayerTrackingData PlayerTracking { get; set; }
        public decimal Points { get; set; }
        public AccountPointsStatus PointsStatus { get; set; }
        public bool PromotionToRedeemableAllowed { get; set; }
        public Currency PromotionToRedeemableAmount { get; set; }
        public int SiteId { get; set; }
        public TypeSiteJackpotWinner SiteJackpotWinnerInfo { get; set; }
        public long Timestamp { get; set; }
        public string TrackData { get; set; }
        public bool WonLockExists { get; set; }
    }
}
