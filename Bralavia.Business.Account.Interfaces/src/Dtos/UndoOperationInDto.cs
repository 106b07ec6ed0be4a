using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Interfaces.Dtos.Enums;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The request to undo the last operation of a code on an account.
    /// </summary>
    public class UndoOperationInDto
    {
        public OperationCodeDto OperationCode { get; set; }
        public MBCardData MBCardData { get; set; }
        public long OperationIdForUndo { get; set; }
        public CashierSessionInfoDto CashierSessionInfo { get; set; }
        public long OperationId { get; set; }
        public bool TransferToTerminalOperation { get; set; }
        public bool UseTodayOpening { get; set; }
        public bool ForceUndoTpv { get; set; }
    }
}
