/*
 * Carries the bank, card or check details captured for one currency-exchange operation, keyed by
 * OperationId, with Type giving the exchange subtype.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    using Bralavia.Business.Account.Domain.Enums;

    public class BankTransactionData
    {
        public long OperationId { get; set; }
        public CurrencyExchangeSubType Type { get; set; }
        public string DocumentNumber { get; set; }
        public string BankName { get; set; }
        public string HolderName { get; set; }
        public int BankCountry { get; set; }
        public string TrackData { get; set; }
        public decimal InAmount { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// ExpirationDate is kept as a string, so no date parsing or validation happens here.
        /// </summary>
        public string ExpirationDate { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public bool CardEdited { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// CheckDate keeps DateTime.MinValue when it is not set.
        /// </summary>
        public System.DateTime CheckDate { get; set; }
        public TransactionType TransactionType { get; set; }
        public string AccountHolderName { get; set; }
    }
}
