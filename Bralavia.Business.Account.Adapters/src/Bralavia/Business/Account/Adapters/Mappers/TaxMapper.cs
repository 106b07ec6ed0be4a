/*
 * Converts a model TaxParameter into the domain TaxParameter. PrizeThreshold and TaxAmount go
 * through the Common CurrencyMapper, TaxPct goes through PercentageMapper and TaxName is copied; a
 * null input gives an empty domain TaxParameter.
 */
using WELVOLIA.Common;
using Percentage = Bralavia.Business.Common.Domain.Entities.Percentage;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class TaxMapper
    {
        private readonly Common.Adapters.Mappers.CurrencyMapper _currencyMapper;
        /// <summary>
        /// Turns TaxPct into a domain Percentage by a cast to decimal, or into an empty Percentage
        /// when the model value equals its default.
        /// </summary>
        private readonly PercentageMapper _percentageMapper;

        public TaxMapper()
        {
            _currencyMapper = new Common.Adapters.Mappers.CurrencyMapper();
            _percentageMapper = new PercentageMapper();
        }

        public Domain.Entities.TaxParameter MapTax(TaxParameter modelTaxParameter)
        {
            if (modelTaxParameter == null)
            {
                return new Domain.Entities.TaxParameter();
            }

            return new Domain.Entities.TaxParameter
            {
                PrizeThreshold = _currencyMapper.MapCurrency(modelTaxParameter.PrizeThreshold),
                TaxAmount = _currencyMapper.MapCurrency(modelTaxParameter.TaxAmount),
                TaxName = modelTaxParameter.TaxName,
                TaxPct = _percentageMapper.MapPercentage(modelTaxParameter.TaxPct)
            };
        }
    }
}
