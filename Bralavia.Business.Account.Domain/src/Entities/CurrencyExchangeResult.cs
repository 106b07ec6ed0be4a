/*
 * Carries the outcome of a currency exchange: the input amount and currencies, rate and decimals,
 * gross, commission and net figures, card charges, promotion settings, type and subtype, and
 * optional bank details.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    using Bralavia.Business.Account.Domain.Enums;

    public class CurrencyExchangeResult
    {
        public decimal InAmount { get; set; }
        public long AccountPromotionId { get; set; }
        public string InCurrencyCode { get; set; }
        public string OutCurrencyCode { get; set; }
        public decimal ChangeRate { get; set; }
        public int Decimals { get; set; }
        public bool WasForeingCurrency { get; set; }
        public decimal GrossAmount { get; set; }
        public decimal Comission { get; set; }
        public decimal NetAmount { get; set; }
        /// <summary>
        /// NetAmountSplit1 and NetAmountSplit2 are stored apart from NetAmount, and nothing here
        /// checks that they add up to it.
        /// </summary>
        public decimal NetAmountSplit1 { get; set; }
        public decimal NetAmountSplit2 { get; set; }
        public decimal NR2Amount { get; set; }
        public decimal CardPrice { get; set; }
        public decimal CardComissions { get; set; }
        public bool ArePromotionsEnabled { get; set; }
        public CurrencyExchangeType InType { get; set; }
        public CurrencyExchangeSubType SubType { get; set; }
        public BankTransactionData BankTransactionData { get; set; }
        public decimal NetAmountDevolution { get; set; }
    }
}
