/*
 * Holds an account's cancellable operations and the totals over them. The totals and the balance
 * are plain settable values: nothing here computes them from Operations or keeps them equal to its
 * sums.
 */
using System;
using System.Collections.Generic;
using WELVOLIA.Common.MultiPromos;

namespace WELVOLIA.Common
{
  /// <summary>
  /// The account's operations that can still be cancelled, with their totals.
  /// </summary>
  public class CancellableData
  {
    public Decimal TotalOperationAmount { get; set; }
    public Decimal TotalCashInTaxAmount { get; set; }
    public Decimal TotalNotPlayedRecharge { get; set; }
    public AccountBalance TotalBalance { get; set; }
    public List<CancellableOperation> Operations { get; set; }
    public Boolean HaveTerminalDrawPromo { get; set; }

    /// <summary>
    /// Creates the balance and the list so a fresh instance can be read or added to without null
    /// checks.
    /// </summary>
    public CancellableData()
    {
      TotalBalance = new AccountBalance();
      Operations = new List<CancellableOperation>();
    }
  }

  public class CancellableOperation
  {
    public Int64 OperationId { get; set; }
    public Decimal OperationAmount { get; set; }
    public Decimal CashInTaxAmount { get; set; }
    public AccountBalance Balance { get; set; }
    public Decimal CommissionToBAmount { get; set; }
    public Boolean IsTerminalDraw { get; set; }
  }
}
