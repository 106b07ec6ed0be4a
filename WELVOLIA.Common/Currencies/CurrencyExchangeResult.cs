/*
 * Holds the figures of one exchange as plain settable properties with no calculation of its own.
 * Nothing here derives NetAmountSplit1, NetAmountSplit2 or the commissions from GrossAmount;
 * whoever fills the object sets each one.
 */
using System;
using Bralavia.Business.Account.Domain.Enums;

namespace WELVOLIA.Common
{
  /// <summary>
  /// The outcome of exchanging an amount paid in (foreign currency, card, check) into the
  /// national currency.
  /// </summary>
  public class CurrencyExchangeResult
  {
    public Decimal InAmount { get; set; }
    public Int64 AccountPromotionId { get; set; }
    public String InCurrencyCode { get; set; }
    public String OutCurrencyCode { get; set; }
    public Decimal ChangeRate { get; set; }
    public Int32 Decimals { get; set; }
    public Boolean WasForeingCurrency { get; set; }
    public Decimal GrossAmount { get; set; }
    public Decimal Comission { get; set; }
    public Decimal NetAmountSplit1 { get; set; }
    public Decimal NetAmountSplit2 { get; set; }
    public Decimal NR2Amount { get; set; }
    public Decimal CardPrice { get; set; }
    public Decimal CardComissions { get; set; }
    public Boolean ArePromotionsEnabled { get; set; }
    public CurrencyExchangeType InType { get; set; }
    public CurrencyExchangeSubType SubType { get; set; }
    /// <summary>
    /// BankTransactionData is a reference left null until it is set, and InType and SubType default
    /// to the enum value 0.
    /// </summary>
    public BankTransactionData BankTransactionData { get; set; }
    public Decimal NetAmountDevolution { get; set; }
  }
}
