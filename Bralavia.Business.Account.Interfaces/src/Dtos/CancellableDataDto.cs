/*
 * Groups an account's undoable operations with their summed amounts. The totals are stored, not
 * computed from Operations, so the two must be filled together.
 */
using System.Collections.Generic;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// Undo data for recent operations of an account.
    /// </summary>
    public class CancellableDataDto
    {
        public decimal TotalOperationAmount { get; set; }
        public decimal TotalCashInTaxAmount { get; set; }
        public decimal TotalNotPlayedRecharge { get; set; }
        public AccountBalanceDto TotalBalance { get; set; }
        public List<CancellableOperationDto> Operations { get; set; }
        public bool HaveTerminalDrawPromo { get; set; }
    }
}
