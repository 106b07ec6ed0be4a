/*
 * Turns the CountR tax list from WELVOLIA.Common.CountR into account domain CountRTaxes entities.
 * Tax name and percentage are kept as they are, and each amount is converted through the Common
 * CurrencyMapper.
 */
using System.Collections.Generic;
using System.Linq;
using WELVOLIA.Common.CountR;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Common.Adapters.Mappers;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class CountRTaxesMapper
    {
        private readonly Bralavia.Business.Common.Adapters.Mappers.CurrencyMapper _currencyMapper;
        public CountRTaxesMapper()
        {
            _currencyMapper = new Bralavia.Business.Common.Adapters.Mappers.CurrencyMapper();
        }

        public List<Bralavia.Business.Account.Domain.Entities.CountRTaxes> MapCountRTaxes(List<WELVOLIA.Common.CountR.CountRTaxes> countRTaxes)
        {
            // The output has one entity per tax, in source order. A null list gives null, not an
            // empty list, and a null item would throw when its Amount is read.
            return countRTaxes?.Select(tax => new Bralavia.Business.Account.Domain.Entities.CountRTaxes
                                              {
                                                  Amount = _currencyMapper.MapCurrency(tax.Amount),
                                                  Percentage = tax.Percentage,
                                                  TaxName = tax.TaxName,
                                              })
                              .ToList();
        }
    }
}
