/*
 * Turns a list of WELVOLIA.Common cancellable operations into domain entities, one per source item
 * and in the same order. Each operation's balance is converted by AccountBalanceMapper.
 */
using System.Collections.Generic;
using System.Linq;
using WELVOLIA.Common;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class CancellableOperationListMapper
    {
        private readonly AccountBalanceMapper _accountBalanceMapper;

        public CancellableOperationListMapper()
        {
            _accountBalanceMapper = new AccountBalanceMapper();
        }

        /// <summary>
        /// A null list returns null rather than an empty list, because ?. stops before Select and
        /// ToList. Every item must be non-null, since operation.Balance is read on each one.
        /// </summary>
        public List<Domain.Entities.CancellableOperation> MapCancellableOperationList(List<WELVOLIA.Common.CancellableOperation> cancellableOperations)
            => cancellableOperations?.Select(operation => new Domain.Entities.CancellableOperation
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
