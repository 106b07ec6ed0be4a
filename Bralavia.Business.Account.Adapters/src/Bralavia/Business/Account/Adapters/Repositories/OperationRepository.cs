/*
 * Runs an account-operation undo through the WELVOLIA OperationUndo routine. It translates the
 * domain request in with one mapper and the returned voucher list out with another, both built in
 * the constructor.
 */
using System.Collections;
using Bralavia.Business.Account.Adapters.Mappers;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Core.Adapters.DataAccess;
using Bralavia.Core.Interfaces;

namespace Bralavia.Business.Account.Adapters.Repositories
{
    public class OperationRepository : Repository, IOperationRepository
    {
        private readonly InputUndoOperationMapper _inputUndoOperationMapper;
        private readonly UndoOperationMapper _undoOperationMapper;

        public OperationRepository(IWgdbConnectionAdapter connection) : base(connection)
        {
            _inputUndoOperationMapper = new InputUndoOperationMapper();
            _undoOperationMapper = new UndoOperationMapper();
        }

        public OutputUndoOperation UndoOperation(InputUndoOperation inputUndoOperation)
        {
            ArrayList voucherList;
            // The routine reports success by its return value and fills voucherList through the
            // out parameter. Only on success is that list mapped; otherwise an empty
            // OutputUndoOperation is returned and the list is ignored.
            if (WELVOLIA.Common.OperationUndo.UndoOperation(_inputUndoOperationMapper.MapInputUndoOperation(inputUndoOperation),
                    out voucherList))
                return _undoOperationMapper.MapUndoOperation(voucherList);
            return new OutputUndoOperation();
        }
    }
}
