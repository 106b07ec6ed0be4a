/*
 * Maps the domain promotion frequency filter onto the PROMOTION_FREQUENCY_FILTER model. It copies
 * LastDays and MinDays and converts MinCashIn through the shared Common CurrencyMapper; a null
 * filter gives an empty model.
 */
using WELVOLIA.Common;
using WELVOLIA.Common.Promotion;
using PromotionFrequencyFilter = global::Bralavia.Business.Account.Domain.Entities.PromotionFrequencyFilter;

namespace Bralavia.Business.Account.Adapters.Mappers
{
	public class PromotionFrequencyFilterMapper
	{
		/// <summary>
		/// Created once per instance and used only for MinCashIn.
		/// </summary>
		private readonly Business.Common.Adapters.Mappers.CurrencyMapper _currencyMapper;

		public PromotionFrequencyFilterMapper()
		{
			_currencyMapper = new Business.Common.Adapters.Mappers.CurrencyMapper();
		}

		public PROMOTION_FREQUENCY_FILTER MapPromotionFrequencyFilter(PromotionFrequencyFilter inputPromotionFrequencyFilter)
		{
			if (inputPromotionFrequencyFilter == null)
			{
				return new PROMOTION_FREQUENCY_FILTER();
			}

			return new PROMOTION_FREQUENCY_FILTER
            {
                LastDays = inputPromotionFrequencyFilter.LastDays,
                MinCashIn = _currencyMapper.MapCurrency(inputPromotionFrequencyFilter.MinCashIn),
                MinDays = inputPromotionFrequencyFilter.MinDays
            };
		}
	}
}
