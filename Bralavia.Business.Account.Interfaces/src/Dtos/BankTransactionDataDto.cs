/*
 * Holds the bank card or check details of one exchange as plain values. Nothing in the type ties
 * particular fields to the value of Type.
 */
using System;
using Bralavia.Business.Account.Interfaces.Dtos.Enums;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The bank card or check data of an exchange.
    /// </summary>
    public class BankTransactionDataDto
    {
        public long OperationId { get; set; }
        public CurrencyExchangeSubTypeDto Type { get; set; }
        public string DocumentNumber { get; set; }
        public string BankName { get; set; }
        public string HolderName { get; set; }
        public int BankCountry { get; set; }
        public string TrackData { get; set; }
        public decimal InAmount { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// ExpirationDate is text, unlike CheckDate, so no date parsing or range check applies to
        /// it here.
        /// </summary>
        public string ExpirationDate { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public bool CardEdited { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// When unset, CheckDate holds DateTime.MinValue.
        /// </summary>
        public DateTime CheckDate { get; set; }
        public TransactionTypeDto TransactionType { get; set; }
        public string AccountHolderName { get; set; }
    }
}
