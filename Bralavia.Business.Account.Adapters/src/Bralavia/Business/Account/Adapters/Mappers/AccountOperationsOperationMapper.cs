/*
 * Converts an account operation between the domain AccountOperationsOperation and the WELVOLIA
 * AccountOperations Operation, with one overload per direction. Both overloads assign the same
 * eighteen properties. Identifiers, codes, flags and undo data are copied as they are, and the
 * seven money amounts go through the shared CurrencyMapper, whose overload is picked by the
 * argument's type. Because the two field lists match line for line, a property added to one
 * overload needs the same line in the other to keep the directions in step.
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Common.Adapters.Mappers;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class AccountOperationsOperationMapper
    {
        /// <summary>
        /// A single CurrencyMapper, created in the constructor, handles every money field in both
        /// directions.
        /// </summary>
        private readonly CurrencyMapper _currencyMapper;

        public AccountOperationsOperationMapper()
        {
            _currencyMapper = new CurrencyMapper();
        }

        /// <summary>
        /// Domain-to-WELVOLIA direction. Property names such as NonRedemable are spelled the same
        /// on both sides, so only the amounts need conversion.
        /// </summary>
        public WELVOLIA.Common.AccountOperations.Operation MapAccountOperationsOperation(AccountOperationsOperation accountOperation)
        {
            // A null operation gives a default Operation rather than null, so callers never get
            // null back.
            if (accountOperation == null) return new WELVOLIA.Common.AccountOperations.Operation();

            return new WELVOLIA.Common.AccountOperations.Operation
            {
                AccountId = accountOperation.AccountId,
                Amount = _currencyMapper.MapCurrency(accountOperation.Amount),
                AutomaticallyPrinted = accountOperation.AutomaticallyPrinted,
                CashierSessionId = accountOperation.CashierSessionId,
                Code = accountOperation.Code,
                MbAccountId = accountOperation.MbAccountId,
                NonRedemable = _currencyMapper.MapCurrency(accountOperation.NonRedemable),
                NonRedemable2 = _currencyMapper.MapCurrency(accountOperation.NonRedemable2),
                OperationData = accountOperation.OperationData,
                OperationId = accountOperation.OperationId,
                PromoId = accountOperation.PromoId,
                PromoNonRedeemable = _currencyMapper.MapCurrency(accountOperation.PromoNonRedeemable),
                PromoRedeemable = _currencyMapper.MapCurrency(accountOperation.PromoRedeemable),
                Redeemable = _currencyMapper.MapCurrency(accountOperation.Redeemable),
                UndoOperationId = accountOperation.UndoOperationId,
                UndoStatus = accountOperation.UndoStatus,
                UserId = accountOperation.UserId,
                WonLock = _currencyMapper.MapCurrency(accountOperation.WonLock)
            };
        }

        /// <summary>
        /// WELVOLIA-to-domain direction, the inverse of the overload above with the same field list
        /// in the same order.
        /// </summary>
        public AccountOperationsOperation MapAccountOperationsOperation(WELVOLIA.Common.AccountOperations.Operation accountOperation)
        {
            // A null source gives an empty domain operation rather than null.
            if (accountOperation == null) return new AccountOperationsOperation();

            return new AccountOperationsOperation
            {
                AccountId = accountOperation.AccountId,
                Amount = _currencyMapper.MapCurrency(accountOperation.Amount),
                AutomaticallyPrinted = accountOperation.AutomaticallyPrinted,
                CashierSessionId = accountOperation.CashierSessionId,
                Code = accountOperation.Code,
                MbAccountId = accountOperation.MbAccountId,
                NonRedemable = _currencyMapper.MapCurrency(accountOperation.NonRedemable),
                NonRedemable2 = _currencyMapper.MapCurrency(accountOperation.NonRedemable2),
                OperationData = accountOperation.OperationData,
                OperationId = accountOperation.OperationId,
                PromoId = accountOperation.PromoId,
                PromoNonRedeemable = _currencyMapper.MapCurrency(accountOperation.PromoNonRedeemable),
                PromoRedeemable = _currencyMapper.MapCurrency(accountOperation.PromoRedeemable),
                Redeemable = _currencyMapper.MapCurrency(accountOperation.Redeemable),
                UndoOperationId = accountOperation.UndoOperationId,
                UndoStatus = accountOperation.UndoStatus,
                UserId = accountOperation.UserId,
                WonLock = _currencyMapper.MapCurrency(accountOperation.WonLock)
            };
        }
    }
}
