/*
 * Carries an account between the account services and their callers as a flat set of settable
 * properties, with no checks and no derived values. Amounts come in two forms: Currency objects
 * such as CurrentBalance and Deposit, and plain decimals such as Points and those inside the
 * nested Balance. Code that moves values in or out must use the conversion that fits each form.
 * Reference members, including the lists and nested DTOs, are null until filled.
 */
using System;
using System.Collections.Generic;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Business.Account.Interfaces.Dtos.Enums;
using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// An account as the account services pass it on (mirrors the domain Account).
    /// </summary>
    public class AccountDto
    {
        public long Id { get; set; }
        public AccountBalanceDto Balance { get; set; }
        public string BlockDescription { get; set; }
        public bool Blocked { get; set; }
        public AccountBlockReasonDto BlockReason { get; set; }
        public CancellableDataDto Cancellable { get; set; }
        public bool CardPaid { get; set; }
        public int CardReplacementCount { get; set; }
        public CreditLineDto CreditLineData { get; set; }
        /// <summary>
        /// This is a Currency, unlike the decimals in Balance; CurrencyMapper turns a null Currency
        /// into zero when it maps to the legacy type.
        /// </summary>
        public Currency CurrentBalance { get; set; }
        public PlaySessionDto CurrentPlaySession { get; set; }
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
        public TerminalTypesDto LoggedInTerminalType { get; set; }
        public Currency MaxDevolution { get; set; }
        public Currency MaxDevolutionForChips { get; set; }
        public Currency NonRedeemableWonLock { get; set; }
        /// <summary>
        /// DateTime is a value type, so unset validity bounds hold DateTime.MinValue, not null.
        /// </summary>
        public DateTime NotValidAfter { get; set; }
        public DateTime NotValidBefore { get; set; }
        public Currency Nr1Withhold { get; set; }
        /// <summary>
        /// Both promo-count lists are null until assigned, so check them before iterating.
        /// </summary>
        public List<NumberOfAccountPromoCreditTypeDto> NumberOfCoverCouponByCreditType { get; set; }
        public List<NumberOfAccountPromoCreditTypeDto> NumberOfPromosByCreditType { get; set; }
        public PlayerTrackingDataDto PlayerTracking { get; set; }
        public decimal Points { get; set; }
        public AccountPointsStatusDto PointsStatus { get; set; }
        public bool PromotionToRedeemableAllowed { get; set; }
        public Currency PromotionToRedeemableAmount { get; set; }
        public int SiteId { get; set; }
        public TypeSiteJackpotWinnerDto SiteJackpotWinnerInfo { get; set; }
        public long Timestamp { get; set; }
        public string TrackData { get; set; }
        public bool WonLockExists { get; set; }
    }
}
