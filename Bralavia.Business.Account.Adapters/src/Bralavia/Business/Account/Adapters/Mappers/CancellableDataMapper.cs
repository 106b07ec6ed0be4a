/*
 * Translates cancellable-operation summaries in both directions between the WELVOLIA.Common
 * CancellableData model and the account domain entity. Totals and the terminal draw flag are
 * copied as they are, and the total balance goes through AccountBalanceMapper. The operation list
 * goes through a different list mapper depending on the direction.
 */
using WELVOLIA.Common;
using Bralavia.Business.Account.Domain.Entities;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class CancellableDataMapper
    {
        /// <summary>
        /// Used only in the domain-to-model direction, for Operations.
        /// </summary>
        private readonly OperationListMapper _operationListMapper;
        private readonly AccountBalanceMapper _accountBalanceMapper;
        /// <summary>
        /// Used only in the model-to-domain direction. Its result is null when the model's
        /// Operations list is null, so the entity's Operations can be null even though the entity
        /// itself never is.
        /// </summary>
        private readonly CancellableOperationListMapper _cancellableOperationListMapper;
        public CancellableDataMapper()
        {
            _operationListMapper = new OperationListMapper();
            _accountBalanceMapper = new AccountBalanceMapper();
            _cancellableOperationListMapper = new CancellableOperationListMapper();
        }

        /// <summary>
        /// Model to domain. A null model gives an empty entity, not null.
        /// </summary>
        public Domain.Entities.CancellableData MapCancellableData(WELVOLIA.Common.CancellableData cancellableData)
        {
            return cancellableData == null
                ? new Domain.Entities.CancellableData()
                : new Domain.Entities.CancellableData
                  {
                      HaveTerminalDrawPromo = cancellableData.HaveTerminalDrawPromo,
                      Operations = _cancellableOperationListMapper.MapCancellableOperationList(cancellableData.Operations),
                      TotalBalance = _accountBalanceMapper.MapAccountBalance(cancellableData.TotalBalance),
                      TotalCashInTaxAmount = cancellableData.TotalCashInTaxAmount,
                      TotalNotPlayedRecharge = cancellableData.TotalNotPlayedRecharge,
                      TotalOperationAmount = cancellableData.TotalOperationAmount
                  };
        }

        /// <summary>
        /// Domain to model, the reverse of the overload above. C# picks between the two overloads
        /// by the static type of the argument, so a call with a bare null literal is ambiguous and
        /// needs a cast.
        /// </summary>
        public WELVOLIA.Common.CancellableData MapCancellableData(Domain.Entities.CancellableData cancellable)
        {
            return cancellable == null
                ? new WELVOLIA.Common.CancellableData()
                : new WELVOLIA.Common.CancellableData
                  {
                      HaveTerminalDrawPromo = cancellable.HaveTerminalDrawPromo,
                      Operations = _operationListMapper.MapOperationList(cancellable.Operations),
                      TotalBalance = _accountBalanceMapper.MapAccountBalance(cancellable.TotalBalance),
                      TotalCashInTaxAmount = cancellable.TotalCashInTaxAmount,
                      TotalNotPlayedRecharge = cancellable.TotalNotPlayedRecharge,
                      TotalOperationAmount = cancellable.TotalOperationAmount
                  };
        }
    }
}
