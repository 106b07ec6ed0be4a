/*
 * Converts an extended-model currency ISO type into the domain CurrencyIsoType, copying Type and
 * taking IsoCode from CurrencyExchange.GetNationalCurrency() when the input code is null; a null
 * input gives an empty domain object.
 */
using System;
using Bralavia.Business.Account.Domain.Entities;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class IsoTypeMapper
    {
        public CurrencyIsoType MapIsoType(CommonExtended.CurrencyIsoType modelCurrencyIsoType)
        {
            if (modelCurrencyIsoType == null) { return new CurrencyIsoType(); }

            return new CurrencyIsoType
            {
                IsoCode = modelCurrencyIsoType.IsoCode ?? WELVOLIA.Common.CurrencyExchange.GetNationalCurrency(),
                Type = modelCurrencyIsoType.Type
            };
        }
    }
}
