/*
 * Summarizes the cancellable operations of an account: totals alongside the Operations list, which
 * starts null and from which the totals are not computed here.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    using System.Collections.Generic;

    public class CancellableData
    {
        public decimal TotalOperationAmount { get; set; }
        public decimal TotalCashInTaxAmount { get; set; }
        public decimal TotalNotPlayedRecharge { get; set; }
        public AccountBalance TotalBalance { get; set; }
        public List<CancellableOperation> Operations { get; set; }
        public bool HaveTerminalDrawPromo { get; set; }
    }
}
