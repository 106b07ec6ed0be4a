/*
 * Converts an account in both directions between the domain Account entity and the WELVOLIA
 * CardData record, field by field. Scalar fields are copied across under their counterpart names.
 * Money amounts, the balance, credit line, cancellable data, player tracking, jackpot-winner info
 * and the per-credit-type promo counts go to dedicated child mappers created once in the
 * constructor. The two directions are not mirror images: only MapAccount fills the current play
 * session and the points total, and it reads the points straight from the source's player
 * tracking. A null top-level input gives an empty object.
 */
using WELVOLIA.Common;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Common.Adapters.Mappers;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class AccountMapper
    {
        /// <summary>
        /// One instance of each child mapper is built in the constructor and reused on every call;
        /// these readonly fields are the only state this class holds.
        /// </summary>
        private readonly CurrencyMapper _currencyMapper;
        private readonly CreditLineMapper _creditLineMapper;
        private readonly PlaySessionMapper _playSessionMapper;
        private readonly AccountBalanceMapper _accountBalanceMapper;
        private readonly CancellableDataMapper _cancellableDataMapper;
        private readonly PlayerTrackingDataMapper _playerTrackingDataMapper;
        private readonly TypeSiteJackpotWinnerMapper _typeSiteJackpotWinnerMapper;
        private readonly AccountPromoCreditTypeMapper _accountPromoCreditTypeMapper;

        public AccountMapper()
        {
            _currencyMapper = new CurrencyMapper();
            _creditLineMapper = new CreditLineMapper();
            _playSessionMapper = new PlaySessionMapper();
            _accountBalanceMapper = new AccountBalanceMapper();
            _cancellableDataMapper = new CancellableDataMapper();
            _playerTrackingDataMapper = new PlayerTrackingDataMapper();
            _typeSiteJackpotWinnerMapper = new TypeSiteJackpotWinnerMapper();
            _accountPromoCreditTypeMapper = new AccountPromoCreditTypeMapper();
        }

        /// <summary>
        /// Builds CardData from a domain account. It does not assign CurrentPlaySession, so that
        /// property keeps whatever CardData's constructor gives it, and it has no Points assignment
        /// either, since MapAccount derives points from the player tracking.
        /// </summary>
        public CardData MapCardData(Bralavia.Business.Account.Domain.Entities.Account account)
        {
            // A null account yields an empty CardData rather than null, and no child mapper runs
            // in that case.
            if (account == null) return new CardData();

            // The balance goes through AccountBalanceMapper, which gives an empty WELVOLIA balance
            // for a null domain balance. AccountAcType feeds AccountType and IsActiveC2Go feeds
            // IsActiveC2GO: the names and casing differ between the two types, so a search for one
            // spelling misses the other. Both promo-count dictionaries go through the enum-casting
            // mapper, which enumerates its argument, so they must be non-null.
            return new CardData
            {
                AccountBalance = _accountBalanceMapper.MapAccountBalance(account.Balance),
                AccountId = account.Id,
                CurrentBalance = _currencyMapper.MapCurrency(account.CurrentBalance),
                BlockDescription = account.BlockDescription,
                Blocked = account.Blocked,
                BlockReason = account.BlockReason,
                Cancellable = _cancellableDataMapper.MapCancellableData(account.Cancellable),
                CardPaid = account.CardPaid,
                CardReplacementCount = account.CardReplacementCount,
                CreditLineData = _creditLineMapper.MapCreditLine(account.CreditLineData),
                Deposit = _currencyMapper.MapCurrency(account.Deposit),
                IsActiveC2GO = account.IsActiveC2Go,
                IsCardC2Go = account.IsCardC2Go,
                IsLocked = account.IsLocked,
                IsLoggedIn = account.IsLoggedIn,
                IsRecycled = account.IsRecycled,
                IsSiteJackpotWinner = account.IsSiteJackpotWinner,
                IsVirtualCard = account.IsVirtualCard,
                AccountType = account.AccountAcType,
                LastC2GOTrackNumber = account.LastC2GoTrackNumber,
                LoggedInTerminalId = account.LoggedInTerminalId,
                LoggedInTerminalName = account.LoggedInTerminalName,
                LoggedInTerminalProvider = account.LoggedInTerminalProvider,
                LoggedInTerminalType = account.LoggedInTerminalType,
                MaxDevolution = _currencyMapper.MapCurrency(account.MaxDevolution),
                MaxDevolutionForChips = _currencyMapper.MapCurrency(account.MaxDevolutionForChips),
                NonRedeemableWonLock = _currencyMapper.MapCurrency(account.NonRedeemableWonLock),
                NotValidAfter = account.NotValidAfter,
                NotValidBefore = account.NotValidBefore,
                Nr1Withhold = _currencyMapper.MapCurrency(account.Nr1Withhold),
                NumberOfCoverCouponByCreditType =
                    _accountPromoCreditTypeMapper.MapDictionaryAccountPromoCreditType(account
                        .NumberOfCoverCouponByCreditType),
                NumberOfPromosByCreditType =
                    _accountPromoCreditTypeMapper.MapDictionaryAccountPromoCreditType(account.NumberOfPromosByCreditType),
                PlayerTracking = _playerTrackingDataMapper.MapPlayerTrackingData(account.PlayerTracking),
                PointsStatus = account.PointsStatus,
                PromotionToRedeemableAllowed = account.PromotionToRedeemableAllowed,
                PromotionToRedeemableAmount = _currencyMapper.MapCurrency(account.PromotionToRedeemableAmount),
                SiteId = account.SiteId,
                SiteJackpotWinnerInfo =
                    _typeSiteJackpotWinnerMapper.MapTypeSiteJackpotWinner(account.SiteJackpotWinnerInfo),
                Timestamp = account.Timestamp,
                TrackData = account.TrackData,
                WonLockExists = account.WonLockExists
            };
        }

        /// <summary>
        /// Builds a domain account from CardData. Unlike MapCardData, it also maps
        /// CurrentPlaySession and sets Points, so it covers more properties than its counterpart.
        /// </summary>
        public Bralavia.Business.Account.Domain.Entities.Account MapAccount(CardData cardData)
        {
            // A null CardData yields an empty domain account, and no child mapper runs in that
            // case.
            if (cardData == null) return new Bralavia.Business.Account.Domain.Entities.Account();

            // Points is read directly from cardData.PlayerTracking.CurrentPoints, so
            // PlayerTracking must be non-null here or building the object throws
            // NullReferenceException. The explicit cast to decimal keeps the numeric value, so 350
            // points become 350m. Balance goes through AccountBalanceMapper, so even a null
            // CardData.AccountBalance gives a domain balance with non-null EGM sub-balances and
            // IsEnableRoundingSaleChips false. As in MapCardData, both promo-count dictionaries
            // must be non-null because the enum-casting mapper enumerates them.
            return new Bralavia.Business.Account.Domain.Entities.Account
            {
                Id = cardData.AccountId,
                Balance = _accountBalanceMapper.MapAccountBalance(cardData.AccountBalance),
                BlockDescription = cardData.BlockDescription,
                Blocked = cardData.Blocked,
                BlockReason = cardData.BlockReason,
                Cancellable = _cancellableDataMapper.MapCancellableData(cardData.Cancellable),
                CardPaid = cardData.CardPaid,
                CardReplacementCount = cardData.CardReplacementCount,
                CreditLineData = _creditLineMapper.MapCreditLine(cardData.CreditLineData),
                CurrentBalance = _currencyMapper.MapCurrency(cardData.CurrentBalance),
                CurrentPlaySession = _playSessionMapper.MapPlaySession(cardData.CurrentPlaySession),
                Deposit = _currencyMapper.MapCurrency(cardData.Deposit),
                IsActiveC2Go = cardData.IsActiveC2GO,
                IsCardC2Go = cardData.IsCardC2Go,
                IsLocked = cardData.IsLocked,
                IsLoggedIn = cardData.IsLoggedIn,
                IsRecycled = cardData.IsRecycled,
                IsSiteJackpotWinner = cardData.IsSiteJackpotWinner,
                IsVirtualCard = cardData.IsVirtualCard,
                AccountAcType = cardData.AccountType,
                LastC2GoTrackNumber = cardData.LastC2GOTrackNumber,
                LoggedInTerminalId = cardData.LoggedInTerminalId,
                LoggedInTerminalName = cardData.LoggedInTerminalName,
                LoggedInTerminalProvider = cardData.LoggedInTerminalProvider,
                LoggedInTerminalType = cardData.LoggedInTerminalType,
                MaxDevolution = _currencyMapper.MapCurrency(cardData.MaxDevolution),
                MaxDevolutionForChips = _currencyMapper.MapCurrency(cardData.MaxDevolutionForChips),
                NonRedeemableWonLock = _currencyMapper.MapCurrency(cardData.NonRedeemableWonLock),
                NotValidAfter = cardData.NotValidAfter,
                NotValidBefore = cardData.NotValidBefore,
                Nr1Withhold = _currencyMapper.MapCurrency(cardData.Nr1Withhold),
                NumberOfCoverCouponByCreditType =
                    _accountPromoCreditTypeMapper.MapDictionaryAccountPromoCreditType(cardData
                        .NumberOfCoverCouponByCreditType),
                NumberOfPromosByCreditType =
                    _accountPromoCreditTypeMapper.MapDictionaryAccountPromoCreditType(cardData.NumberOfPromosByCreditType),
                PlayerTracking = _playerTrackingDataMapper.MapPlayerTrackingData(cardData.PlayerTracking),
                Points = (decimal)cardData.PlayerTracking.CurrentPoints,
                PointsStatus = cardData.PointsStatus,
                PromotionToRedeemableAllowed = cardData.PromotionToRedeemableAllowed,
                PromotionToRedeemableAmount = _currencyMapper.MapCurrency(cardData.PromotionToRedeemableAmount),
                SiteId = cardData.SiteId,
                SiteJackpotWinnerInfo =
                    _typeSiteJackpotWinnerMapper.MapTypeSiteJackpotWinner(cardData.SiteJackpotWinnerInfo),
                Timestamp = cardData.Timestamp,
                TrackData = cardData.TrackData,
                WonLockExists = cardData.WonLockExists
            };
        }
    }
}
