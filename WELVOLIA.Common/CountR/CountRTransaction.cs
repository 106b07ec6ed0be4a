/*
 * Writes one row to COUNTR_TRANSACTIONS from the values a caller has put in the properties.
 * DB_Insert runs on the caller's SqlTransaction and its connection, so the row persists only when
 * that transaction commits. MobileBank.DB_MBCardCashDeposit sets CashierSessionId just before
 * calling it and commits afterward.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Bralavia.Logger;

namespace WELVOLIA.Common.CountR
{
  /// <summary>
  /// One kiosk transaction (COUNTR_TRANSACTIONS): cash paid out by the kiosk for an operation, or
  /// cash paid into it.
  /// </summary>
  public class CountRTransaction
  {
    public Int32 CountrId { get; set; }
    public Int64 OperationId { get; set; }
    public Int64 CashierSessionId { get; set; }
    public Int64 LinkedCashierSessionId { get; set; }
    public Decimal PaidAmount { get; set; }
    public Decimal CashPaidAmount { get; set; }

    /// <summary>
    /// Returns true only when exactly one row is inserted. Any SQL or connection error is logged
    /// and reported as false, and rolling back the surrounding transaction is left to the caller.
    /// </summary>
    public Boolean DB_Insert(SqlTransaction SqlTrx)
    {
      StringBuilder _sb;

      _sb = new StringBuilder();
      _sb.AppendLine("INSERT INTO COUNTR_TRANSACTIONS (CRT_COUNTR_ID, CRT_OPERATION_ID, CRT_CASHIER_SESSION_ID, CRT_LINKED_CASHIER_SESSION_ID ");
      _sb.AppendLine("                               , CRT_PAID_AMOUNT, CRT_CASH_PAID_AMOUNT, CRT_DATETIME)                             ");
      _sb.AppendLine("     VALUES (@pCountrId, @pOperationId, @pCashierSessionId, @pLinkedCashierSessionId                               ");
      _sb.AppendLine("           , @pPaidAmount, @pCashPaidAmount, @pNow)                                                                ");

      try
      {
        using (SqlCommand _cmd = new SqlCommand(_sb.ToString(), SqlTrx.Connection, SqlTrx))
        {
          _cmd.Parameters.Add("@pCountrId", SqlDbType.Int).Value = CountrId;
          _cmd.Parameters.Add("@pOperationId", SqlDbType.BigInt).Value = OperationId;
          _cmd.Parameters.Add("@pCashierSessionId", SqlDbType.BigInt).Value = CashierSessionId;
          _cmd.Parameters.Add("@pLinkedCashierSessionId", SqlDbType.BigInt).Value = LinkedCashierSessionId;
          // Both amounts are sent as SQL money. CRT_DATETIME takes the local clock at the moment
          // of the insert, not a value from the caller.
          _cmd.Parameters.Add("@pPaidAmount", SqlDbType.Money).Value = PaidAmount;
          _cmd.Parameters.Add("@pCashPaidAmount", SqlDbType.Money).Value = CashPaidAmount;
          _cmd.Parameters.Add("@pNow", SqlDbType.DateTime).Value = DateTime.Now;

          return _cmd.ExecuteNonQuery() == 1;
        }
      }
      catch (Exception _ex)
      {
        Log.Exception(_ex);
      }

      return false;
    }
  }
}
