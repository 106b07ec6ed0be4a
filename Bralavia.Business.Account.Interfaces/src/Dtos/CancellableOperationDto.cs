/*
 * Describes one undoable operation by its id, with its amounts and a nested AccountBalanceDto. No
 * member is computed or validated.
 */
namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// An operation that can still be undone.
    /// </summary>
    public class CancellableOperationDto
    {
        public long OperationId { get; set; }
        public decimal OperationAmount { get; set; }
        public decimal CashInTaxAmount { get; set; }
        public AccountBalanceDto Balance { get; set; }
        public decimal CommissionToBAmount { get; set; }
        public bool IsTerminalDraw { get; set; }
    }
}
