/*
 * Pairs an ISO currency code with its exchange type and a flag marking casino-chip currencies.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    using Bralavia.Business.Account.Domain.Enums;

    public class CurrencyIsoType
    {
        public string IsoCode { get; set; } // iso_code
        public CurrencyExchangeType Type { get; set; } // type
        public bool IsCasinoChip { get; set; }
    }
}
