namespace Bralavia.Business.Common.Domain.Entities
{
    /// <summary>
    /// An amount of money and the ISO code of its currency.
    /// </summary>
    public class Currency
    {
        public decimal Decimal { get; set; }
        public string CurrencyIsoCode { get; set; }

        public static implicit operator Currency(decimal value)
        {
            return new Currency { Decimal = value };
        }
    }
}
