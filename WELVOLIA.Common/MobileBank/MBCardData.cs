/*
 * Holds a mobile bank's data as settable properties with no logic. MobileBank.DB_MBCardGetAllData
 * fills only CardId, HolderName, CurrentCashierSessionId and DepositCash, and the other properties
 * keep whatever values they already had.
 */
using System;

namespace WELVOLIA.Common
{
  /// <summary>
  /// A mobile-bank card: its holder, limits, cash held and current cashier session.
  /// </summary>
  public class MBCardData
  {
    public Int64 CardId { get; set; }
    public String HolderName { get; set; }
    public Boolean Blocked { get; set; }
    public String TrackData { get; set; }
    public CardTrackData CardTrackData { get; set; }
    public Currency SalesLimit { get; set; }
    public Currency InitialLimit { get; set; }
    /// <summary>
    /// This is the session's deposit total as read. DB_MBCardCashDeposit prints DepositCash plus
    /// the new amount but leaves this property unchanged: with 100 read and a deposit of 20, the
    /// voucher shows 120 and the property stays 100.
    /// </summary>
    public Currency DisposedCash { get; set; }
    public Currency DepositCash { get; set; }
    public Currency LimitExtensions { get; set; }
    public Currency PendingCash { get; set; }
    public Currency BalanceLost { get; set; }
    public Boolean SessionClosed { get; set; }
    public String Pin { get; set; }
    public Currency TotalLimit { get; set; }
    public Currency RechargeLimit { get; set; }
    public Int32 NumberOfRechargesLimit { get; set; }
    public String EmployeeCode { get; set; }
    public Int64 Timestamp { get; set; }
    public Int32 SiteId { get; set; }
    public Int32 LastTerminalId { get; set; }
    public String LastTerminalName { get; set; }
    public DateTime LastActivity { get; set; }
    /// <summary>
    /// Holds 0 when the mobile bank has no cashier session, because the read wraps the column in
    /// ISNULL(..., 0).
    /// </summary>
    public Int64 CurrentCashierSessionId { get; set; }
    public Boolean HadMovementsInThisCashierSession { get; set; }
    public Currency OverCash { get; set; }
    public Currency ShortFallCash { get; set; }
    public Currency OverCashSession { get; set; }
    public Currency ShortFallCashSession { get; set; }
    public Int32 UserId { get; set; }
    public Boolean IsVirtualCard { get; set; }
  }
}
