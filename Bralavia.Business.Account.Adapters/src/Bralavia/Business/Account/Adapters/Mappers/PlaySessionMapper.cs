/*
 * Translates a model play session from WELVOLIA.Common.CardData into the domain PlaySession. Money
 * amounts go through the shared CurrencyMapper, the played and won counts go through NumberMapper,
 * and ids, dates and the mismatch flag are copied directly. A null session becomes an empty domain
 * PlaySession.
 */
using static WELVOLIA.Common.CardData;
using Bralavia.Business.Account.Domain.Entities;
using CurrencyMapper = Bralavia.Business.Common.Adapters.Mappers.CurrencyMapper;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class PlaySessionMapper
    {
        /// <summary>
        /// Handles PlayedCount and WonCount, which come back as an empty domain Number when the
        /// model count equals its default.
        /// </summary>
        private readonly NumberMapper _numberMapper;
        private readonly CurrencyMapper _currencyMapper;

        public PlaySessionMapper()
        {
            _numberMapper = new NumberMapper();
            _currencyMapper = new CurrencyMapper();
        }

        /// <summary>
        /// Both PlaySession types are written out in full because each of the two using directives
        /// above brings a type of that name into scope.
        /// </summary>
        public Domain.Entities.PlaySession MapPlaySession(global::WELVOLIA.Common.CardData.PlaySession modelPlaySession)
        {
            if (modelPlaySession == null)
            {
                return new Domain.Entities.PlaySession();
            }

            // Each Total amount and its per-session counterpart are converted separately; none is
            // derived from another.
            return new Domain.Entities.PlaySession
            {
                BalanceMismatch = modelPlaySession.BalanceMismatch,
                CashIn = _currencyMapper.MapCurrency(modelPlaySession.CashIn),
                FinalBalance = _currencyMapper.MapCurrency(modelPlaySession.FinalBalance),
                InitialBalance = _currencyMapper.MapCurrency(modelPlaySession.InitialBalance),
                LastActivity = modelPlaySession.LastActivity,
                PlayedAmount = _currencyMapper.MapCurrency(modelPlaySession.PlayedAmount),
                PlayedCount = _numberMapper.MapNumber(modelPlaySession.PlayedCount),
                PlaySessionId = modelPlaySession.PlaySessionId,
                Started = modelPlaySession.Started,
                TotalCashIn = _currencyMapper.MapCurrency(modelPlaySession.TotalCashIn),
                TotalCashOut = _currencyMapper.MapCurrency(modelPlaySession.TotalCashOut),
                TotalPlayedAmount = _currencyMapper.MapCurrency(modelPlaySession.TotalPlayedAmount),
                TotalWonAmount = _currencyMapper.MapCurrency(modelPlaySession.TotalWonAmount),
                WonAmount = _currencyMapper.MapCurrency(modelPlaySession.WonAmount),
                WonCount = _numberMapper.MapNumber(modelPlaySession.WonCount)
            };
        }
    }
}
