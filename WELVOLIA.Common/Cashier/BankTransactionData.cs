/*
 * Carries the details of the bank card or check that paid a currency exchange. The properties are
 * plain setters with no checks and no defaults beyond the language's.
 */
using System;
using Bralavia.Business.Account.Domain.Enums;

namespace WELVOLIA.Common
{
  /// <summary>
  /// The bank card or check that paid a currency exchange.
  /// </summary>
  public class BankTransactionData
  {
    public Int64 OperationId { get; set; }
    public CurrencyExchangeSubType Type { get; set; }
    public String DocumentNumber { get; set; }
    public String BankName { get; set; }
    public String HolderName { get; set; }
    public Int32 BankCountry { get; set; }
    public String TrackData { get; set; }
    public Decimal inAmount { get; set; }
    public String CurrencyCode { get; set; }
    /// <summary>
    /// Kept as text as given, unlike CheckDate, which is a DateTime.
    /// </summary>
    public String ExpirationDate { get; set; }
    public String RoutingNumber { get; set; }
    public String AccountNumber { get; set; }
    public Boolean CardEdited { get; set; }
    public String Comments { get; set; }
    public DateTime CheckDate { get; set; }
    public TransactionType TransactionType { get; set; }
    public String AccountHolderName { get; set; }
  }
}
