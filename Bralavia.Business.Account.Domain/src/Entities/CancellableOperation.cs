/*
 * Describes one cancellable operation: its amount, cash-in tax, commission, an associated balance
 * and whether it is a terminal draw.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class CancellableOperation
    {
        public long OperationId { get; set; }
        public decimal OperationAmount { get; set; }
        public decimal CashInTaxAmount { get; set; }
        public AccountBalance Balance { get; set; }
        public decimal CommissionToBAmount { get; set; }
        public bool IsTerminalDraw { get; set; }
    }
}
