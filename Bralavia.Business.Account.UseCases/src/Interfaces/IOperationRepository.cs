/*
 * Repository contract for undoing an operation, which takes an InputUndoOperation and returns an
 * OutputUndoOperation.
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Core.Adapters.Interfaces;

namespace Bralavia.Business.Account.UseCases.Interfaces
{
    public interface IOperationRepository : IRepository
    {
        OutputUndoOperation UndoOperation(InputUndoOperation inputUndoOperation);
    }
}
