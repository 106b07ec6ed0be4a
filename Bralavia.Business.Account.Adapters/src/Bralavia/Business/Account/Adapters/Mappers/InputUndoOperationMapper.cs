/*
 * Builds the WELVOLIA.Common input for undoing an operation from the account domain entity. The
 * account, MB card data and cashier session info are each converted by their own mapper. The
 * operation ids, operation code and undo options are copied directly.
 */
using WELVOLIA.Common;
using static WELVOLIA.Common.OperationUndo;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Common.Adapters.Mappers;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class InputUndoOperationMapper
    {
        /// <summary>
        /// Turns the entity's Account into the model's CardData through MapCardData.
        /// </summary>
        private readonly AccountMapper _accountMapper;
        private readonly MbCardDataMapper _mbCardDataMapper;
        private readonly Bralavia.Business.Common.Adapters.Mappers.CashierSessionInfoMapper _cashierSessionInfoMapper;

        public InputUndoOperationMapper()
        {
            _accountMapper = new AccountMapper();
            _mbCardDataMapper = new MbCardDataMapper();
            _cashierSessionInfoMapper = new Bralavia.Business.Common.Adapters.Mappers.CashierSessionInfoMapper();
        }

        /// <summary>
        /// Several names differ between the two types: OperationCode becomes CodeOperation,
        /// ForceUndoTpv becomes ForceUndoTPV, and Account becomes CardData. A null entity yields an
        /// empty input object rather than null.
        /// </summary>
        public WELVOLIA.Common.OperationUndo.InputUndoOperation MapInputUndoOperation(Domain.Entities.InputUndoOperation inputUndoOperation)
            => inputUndoOperation == null
                   ? new WELVOLIA.Common.OperationUndo.InputUndoOperation()
                   : new WELVOLIA.Common.OperationUndo.InputUndoOperation
                     {
                         CardData = _accountMapper.MapCardData(inputUndoOperation.Account),
                         CashierSessionInfo = _cashierSessionInfoMapper.MapCashierSessionInfo(inputUndoOperation.CashierSessionInfo),
                         CodeOperation = inputUndoOperation.OperationCode,
                         ForceUndoTPV = inputUndoOperation.ForceUndoTpv,
                         GenerateVoucherForUndo = inputUndoOperation.GenerateVoucherForUndo,
                         MBCardData = _mbCardDataMapper.MapMbCardData(inputUndoOperation.MBCardData),
                         OperationId = inputUndoOperation.OperationId,
                         OperationIdForUndo = inputUndoOperation.OperationIdForUndo,
                         TransferToTerminalOperation = inputUndoOperation.TransferToTerminalOperation,
                         UseTodayOpening = inputUndoOperation.UseTodayOpening
                     };
    }
}
