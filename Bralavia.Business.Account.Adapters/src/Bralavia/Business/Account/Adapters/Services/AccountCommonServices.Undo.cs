/*
 * Undo support for AccountCommonServices: finds the account's last reversible operation for an
 * operation code and cashier session through the legacy OperationUndo call, then maps it into
 * domain types. It also turns an UndoError into its text from the string table.
 */
using Bralavia.Business.Account.Adapters.Mappers;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Database;
using WELVOLIA.Common;

namespace Bralavia.Business.Account.Adapters.Services
{
    public partial class AccountCommonServices
    {
        /// <summary>
        /// OperationUndo.GetLastReversibleOperation, mapped; the amount is in the national currency.
        /// </summary>
        public bool GetLastReversibleOperation(OperationCode CodeOperation, Domain.Entities.Account account, long CashierSessionId, out AccountOperationsOperation AccountOperation, out CurrencyIsoType IsoType, out decimal IsoAmount, out UndoError Error)
        {
            AccountOperations.Operation operation;
            bool found;

            // The transaction only supplies a SqlTransaction to the lookup; no Commit is called on
            // it.
            using (var trx = new DB_TRX())
            {
                found = OperationUndo.GetLastReversibleOperation(CodeOperation, account.Id, CashierSessionId, out operation, out Error, trx.SqlTransaction);
            }

            // When nothing is found, the operation is null and the amount is 0, while Error keeps
            // whatever the library set.
            AccountOperation = found ? new AccountOperationsOperationMapper().MapAccountOperationsOperation(operation) : null;
            // The currency is set even when nothing was found, read from the library on each call
            // through NationalCurrency.
            IsoType = new CurrencyIsoType { IsoCode = NationalCurrency };
            IsoAmount = found ? (decimal)operation.Amount : 0;

            return found;
        }

        /// <summary>
        /// The string table's text of the undo error.
        /// </summary>
        public string GetErrorMessage(UndoError Error)
        {
            // Each listed value has its own key; any other value, including one added to the enum
            // later, falls to the unknown-error key.
            switch (Error)
            {
                case UndoError.None: return GetResourceString("STR_UNDO_ERROR_NONE");
                case UndoError.NoReversibleOperations: return GetResourceString("STR_UNDO_ERROR_NO_REVERSIBLE_OPERATIONS");
                case UndoError.InsuficientCash: return GetResourceString("STR_UNDO_ERROR_INSUFICIENT_CASH");
                case UndoError.InsuficientBalance: return GetResourceString("STR_UNDO_ERROR_INSUFICIENT_BALANCE");
                case UndoError.InsuficientChips: return GetResourceString("STR_UNDO_ERROR_INSUFICIENT_CHIPS");
                case UndoError.TicketNotValid: return GetResourceString("STR_UNDO_ERROR_TICKET_NOT_VALID");
                case UndoError.MbAfterDeposit: return GetResourceString("STR_UNDO_ERROR_MB_AFTER_DEPOSIT");
                case UndoError.MbAfterRecharge: return GetResourceString("STR_UNDO_ERROR_MB_AFTER_RECHARGE");
                case UndoError.CanceledPromotions: return GetResourceString("STR_UNDO_ERROR_CANCELED_PROMOTIONS");
                case UndoError.TicketChipsDealerCopyNotValid: return GetResourceString("STR_UNDO_ERROR_TICKET_CHIPS_DEALER_COPY_NOT_VALID");
                default: return GetResourceString("STR_UNDO_ERROR_UNKNOWN");
            }
        }
    }
}
