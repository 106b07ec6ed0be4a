/*
 * Carries one ticket's data between callers as plain settable properties, with no checks or logic
 * of its own. Unset members keep the language defaults: ids and amounts are 0, dates are
 * DateTime.MinValue, and strings and Taxes are null.
 */
using System;
using System.Collections.Generic;
using Bralavia.Business.Account.Domain.Enums;
using WELVOLIA.Common.CountR;

namespace WELVOLIA.CommonA
{
  /// <summary>
  /// A TITO ticket: its validation number, amount, status and where it was created and last used.
  /// </summary>
  public class Ticket
  {
    public Int64 TicketID { get; set; }
    public Int64 ValidationNumber { get; set; }
    public Int64 TransactionId { get; set; }
    /// <summary>
    /// Status, TicketType and ValidationType are typed as domain enums, while CreatedTerminalType
    /// and LastActionTerminalType hold raw Int32 values.
    /// </summary>
    public TitoTicketStatus Status { get; set; }
    public TitoTerminalType TicketType { get; set; }
    public Int64 CreatedPlaySessionId { get; set; }
    public Int64 PoolID { get; set; }
    public TitoValidationType ValidationType { get; set; }
    public DateTime CreatedDateTime { get; set; }
    public Int32 CreatedTerminalId { get; set; }
    public Int32 CreatedTerminalType { get; set; }
    public String CreatedTerminalName { get; set; }
    public DateTime ExpirationDateTime { get; set; }
    public Int64 MoneyCollectionID { get; set; }
    public Int64 CreatedAccountID { get; set; }
    public Int32 LastActionTerminalID { get; set; }
    public DateTime LastActionDateTime { get; set; }
    public Int64 LastActionAccountID { get; set; }
    public Int32 LastActionTerminalType { get; set; }
    public String LastActionTerminalName { get; set; }
    public Int32 MachineTicketNumber { get; set; }
    public Int64 PromotionID { get; set; }
    public Int64 AccountPromoId { get; set; }
    public Int64 CollectedMoneyCollection { get; set; }
    public Decimal Amount { get; set; }
    public Decimal Amt_0 { get; set; }
    public String Cur_0 { get; set; }
    public Decimal Amt_1 { get; set; }
    public String Cur_1 { get; set; }
    public String Address1 { get; set; }
    public String Address2 { get; set; }
    /// <summary>
    /// Each entry is a CountRTaxes with a Currency amount, a name and a Decimal percentage. No
    /// constructor creates the list, so a caller must assign it before adding to it.
    /// </summary>
    public List<CountRTaxes> Taxes { get; set; }
  }
}
