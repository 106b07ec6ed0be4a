/*
 * Gathers what an undo needs: the operation code, the account and card data, the id of the
 * operation to undo, the cashier session, and flags for voucher generation, terminal transfer,
 * today's opening and forcing a TPV undo.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    using Bralavia.Business.Account.Domain.Enums;
    using Bralavia.Business.Common.Domain.Entities;

    public class InputUndoOperation
    {
        public OperationCode OperationCode { get; set; }
        public Account Account { get; set; }
        public MBCardData MBCardData { get; set; }
        public long OperationIdForUndo { get; set; }
        public CashierSessionInfo CashierSessionInfo { get; set; }
        public long OperationId { get; set; }
        public bool GenerateVoucherForUndo { get; set; }
        public bool TransferToTerminalOperation { get; set; }
        public bool UseTodayOpening { get; set; }
        public bool ForceUndoTpv { get; set; }
    }
}
