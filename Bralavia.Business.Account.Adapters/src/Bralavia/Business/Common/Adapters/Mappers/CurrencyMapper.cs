using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Common.Adapters.Mappers
{
    /// <summary>
    /// Converts amounts between the domain Currency and the legacy Currency, which holds the
    /// amount only (always in the national currency).
    /// </summary>
    public class CurrencyMapper
    {
        public Currency MapCurrency(WELVOLIA.Common.Currency currency)
        {
            return new Currency { Decimal = currency };
        }

        /// <summary>
        /// A null domain amount gives zero.
        /// </summary>
        public WELVOLIA.Common.Currency MapCurrency(Currency currency)
        {
            return currency == null ? 0 : currency.Decimal;
        }
    }
}
