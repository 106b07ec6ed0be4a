/*
 * Holds the outcome of exchanging an amount put into an account: the input and output currency
 * codes, the rate and decimals, the gross, commission and net amounts, card charges and optional
 * bank data. Each member is stored as given, and none is derived from the others here. NetAmount
 * equals GrossAmount minus Comission only if whoever fills the object makes it so.
 */
using Bralavia.Business.Account.Interfaces.Dtos.Enums;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The result of exchanging the amount put into an account.
    /// </summary>
    public class CurrencyExchangeResultDto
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
        public decimal NetAmountSplit1 { get; set; }
        public decimal NetAmountSplit2 { get; set; }
        public decimal NR2Amount { get; set; }
        public decimal CardPrice { get; set; }
        public decimal CardComissions { get; set; }
        public bool ArePromotionsEnabled { get; set; }
        public CurrencyExchangeTypeDto InType { get; set; }
        public CurrencyExchangeSubTypeDto SubType { get; set; }
        /// <summary>
        /// Null until set.
        /// </summary>
        public BankTransactionDataDto BankTransactionData { get; set; }
        public decimal NetAmountDevolution { get; set; }
    }
}
