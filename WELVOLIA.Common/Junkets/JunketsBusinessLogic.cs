/*
 * Holds the outcome of redeeming one flyer as settable properties, with no logic of its own.
 */
using System;
using Bralavia.Business.Account.Domain.Enums;

namespace WELVOLIA.Common.Junkets
{
  /// <summary>
  /// A junket flyer redeemed on an operation, and what it gives.
  /// </summary>
  public class JunketsBusinessLogic
  {
    public String FlyerCode { get; set; }
    /// <summary>
    /// AccountId and PromotionID are nullable, so null can be told apart from an id of 0. The other
    /// ids default to 0.
    /// </summary>
    public Int64? AccountId { get; set; }
    public Int64 OperationId { get; set; }
    public Int64 FlyerId { get; set; }
    public Int64 JunketID { get; set; }
    public Int64? PromotionID { get; set; }
    public Int64 FlagId { get; set; }
    public Boolean Reusable { get; set; }
    public Decimal Amount { get; set; }
    public Boolean FirstFlyer { get; set; }
    public Boolean ShowPopUp { get; set; }
    public Boolean PrintVoucher { get; set; }
    public Boolean PrintTextPromotion { get; set; }
    public JunketsErrorCode ErrorFlyer { get; set; }
  }
}
