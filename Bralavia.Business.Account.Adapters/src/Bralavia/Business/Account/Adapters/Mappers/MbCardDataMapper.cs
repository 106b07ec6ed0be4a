/*
 * Builds a WELVOLIA.Common.MBCardData from the domain MBCardData entity. Money-valued fields such
 * as the limits, cash totals and shortfalls pass through the shared Common CurrencyMapper, and
 * track data goes through CardTrackDataMapper. Identifiers, flags, names and timestamps are copied
 * as they are. A null entity produces an empty model object instead of null.
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Common.Adapters.Mappers;
using MBCardData = WELVOLIA.Common.MBCardData;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class MbCardDataMapper
    {
        /// <summary>
        /// Shared by every money-valued field of the result, so all amounts convert by the same
        /// rules.
        /// </summary>
        private readonly CurrencyMapper _currencyMapper;
        private readonly CardTrackDataMapper _cardTrackDataMapper;
        /// <summary>
        /// Both helper mappers are created once per instance and reused on each call to
        /// MapMbCardData.
        /// </summary>
        public MbCardDataMapper()
        {
            _currencyMapper = new CurrencyMapper();
            _cardTrackDataMapper = new CardTrackDataMapper();
        }

        public MBCardData MapMbCardData(Domain.Entities.MBCardData mBCardData)
        {
            // Returning a new empty model keeps the result non-null for callers that go on to read
            // its properties.
            if (mBCardData == null)
            {
                return new MBCardData();
            }

            // Only the values returned by the helper mappers change type. Every other property is
            // assigned as is, so the entity and the model must agree on those property types.
            return new MBCardData
            {
                BalanceLost = _currencyMapper.MapCurrency(mBCardData.BalanceLost),
                Blocked = mBCardData.Blocked,
                CardId = mBCardData.CardId,
                CardTrackData = _cardTrackDataMapper.MapCardTrackData(mBCardData.CardTrackData),
                CurrentCashierSessionId = mBCardData.CurrentCashierSessionId,
                DepositCash = _currencyMapper.MapCurrency(mBCardData.DepositCash),
                DisposedCash = _currencyMapper.MapCurrency(mBCardData.DisposedCash),
                EmployeeCode = mBCardData.EmployeeCode,
                HadMovementsInThisCashierSession = mBCardData.HadMovementsInThisCashierSession,
                HolderName = mBCardData.HolderName,
                InitialLimit = _currencyMapper.MapCurrency(mBCardData.InitialLimit),
                IsVirtualCard = mBCardData.IsVirtualCard,
                LastActivity = mBCardData.LastActivity,
                LastTerminalId = mBCardData.LastTerminalId,
                LastTerminalName = mBCardData.LastTerminalName,
                LimitExtensions = _currencyMapper.MapCurrency(mBCardData.LimitExtensions),
                NumberOfRechargesLimit = mBCardData.NumberOfRechargesLimit,
                OverCash = _currencyMapper.MapCurrency(mBCardData.OverCash),
                OverCashSession = _currencyMapper.MapCurrency(mBCardData.OverCashSession),
                PendingCash = _currencyMapper.MapCurrency(mBCardData.PendingCash),
                Pin = mBCardData.Pin,
                RechargeLimit = _currencyMapper.MapCurrency(mBCardData.RechargeLimit),
                SalesLimit = _currencyMapper.MapCurrency(mBCardData.SalesLimit),
                SessionClosed = mBCardData.SessionClosed,
                ShortFallCash = _currencyMapper.MapCurrency(mBCardData.ShortFallCash),
                ShortFallCashSession = _currencyMapper.MapCurrency(mBCardData.ShortFallCashSession),
                SiteId = mBCardData.SiteId,
                Timestamp = mBCardData.Timestamp,
                TotalLimit = _currencyMapper.MapCurrency(mBCardData.TotalLimit),
                TrackData = mBCardData.TrackData,
                UserId = mBCardData.UserId
            };
        }
    }
}
