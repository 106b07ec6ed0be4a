/*
 * Projects a list of domain cancellable operations into model CancellableOperation objects, one
 * per input and in the same order. Balance is converted through AccountBalanceMapper, and the
 * amounts, flag and operation id are copied.
 */
using System.Collections.Generic;
using System.Linq;
using WELVOLIA.Common;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class OperationListMapper
    {
        private readonly AccountBalanceMapper _accountBalanceMapper;

        public OperationListMapper()
        {
            _accountBalanceMapper = new AccountBalanceMapper();
        }

        public List<CancellableOperation> MapOperationList(List<Domain.Entities.CancellableOperation> operationsList)
        {
            // Unlike the single-object mappers, a null list returns null rather than an empty
            // list.
            if (operationsList == null) return null;
            return operationsList.Select(operation => new CancellableOperation
            {
                Balance = _accountBalanceMapper.MapAccountBalance(operation.Balance),
                CashInTaxAmount = operation.CashInTaxAmount,
                CommissionToBAmount = operation.CommissionToBAmount,
                IsTerminalDraw = operation.IsTerminalDraw,
                OperationAmount = operation.OperationAmount,
                OperationId = operation.OperationId
            }).ToList();
        }
    }
}
