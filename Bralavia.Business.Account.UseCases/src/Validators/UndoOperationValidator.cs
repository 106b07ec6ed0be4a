/*
 * Checks whether the last reversible operation of an account may be undone by the system cashier,
 * and fills the shared input object with what the undo needs. Validate runs the steps in a fixed
 * order, each only while IsValid still holds: it reloads the account from the repository, attaches
 * the system cashier session, asks the common services for the last reversible operation of the
 * requested code, records its id, checks the amount, and finally checks that the code is enabled
 * under current settings and that the session user holds the undo permission. Each shown failure
 * sets ErrorMessage with Code "1".
 */
using System;
using System.Collections.Generic;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Business.Account.Interfaces;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Common.Domain.Entities;
using Bralavia.Business.Common.Domain.Enums;
using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Validators;
using Bralavia.Core.UseCases.Entities;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Business.Account.UseCases.Validators
{
    public class UndoOperationValidator : BaseValidator
    {
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly ICashierServices _cashierServices;
        private readonly IGeneralParamServices _generalParamServices;
        private readonly IAccountRepository _accountRepository;
        /// <summary>
        /// The caller's input object; the validator writes Account, CashierSessionInfo and
        /// OperationIdForUndo into it, so the caller sees those values after Validate.
        /// </summary>
        private readonly InputUndoOperation _inputUndoOperation;
        /// <summary>
        /// Set as an out value of GetLastReversibleOperation and read by the amount check, so it
        /// stays null until that step runs.
        /// </summary>
        private AccountOperationsOperation _accountOperationsOperation;

        /// <summary>
        /// Filled alongside the operation and used only to look up the error text when
        /// GetLastReversibleOperation returns false.
        /// </summary>
        private UndoError _undoError;

        /// <summary>
        /// Each dependency is required, and a null argument throws ArgumentNullException naming it.
        /// </summary>
        public UndoOperationValidator(IAccountCommonServices accountCommonServices, ICashierServices cashierServices,
            IGeneralParamServices generalParamServices, IAccountRepository accountRepository, 
            InputUndoOperation inputUndoOperation)
        {
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException(nameof(accountCommonServices));
            _cashierServices = cashierServices ?? throw new ArgumentNullException(nameof(cashierServices));
            _generalParamServices = generalParamServices ?? throw new ArgumentNullException(nameof(generalParamServices));
            _accountRepository = accountRepository ?? throw new ArgumentNullException(nameof(accountRepository));
            _inputUndoOperation = inputUndoOperation ?? throw new ArgumentNullException(nameof(inputUndoOperation));
        }

        /// <summary>
        /// The order matters: the account must come from the repository before its flags are read
        /// for the permission check, the cashier session must be set before its id is passed to
        /// GetLastReversibleOperation, and the operation must be non-null before its amount is
        /// read.
        /// </summary>
        public override bool Validate()
        {
            FillAccount();

            if (IsValid)
            {
                FillCashierSessionInfo();
            }

            if (IsValid)
            {
                ValidateGetLastReversibleOperation();
            }

            if (IsValid)
            {
                ValidateAccountOperationsOperation();
            }

            if (IsValid)
            {
                ValidateAmountInformation();
            }

            if (IsValid)
            {
                ValidateCheckProfilePermissions();
            }

            return IsValid;
        }

        private void ValidateGetLastReversibleOperation()
        {
            // Fills _accountOperationsOperation and _undoError as out values; the other outputs are
            // ignored.
            var result = _accountCommonServices.GetLastReversibleOperation(_inputUndoOperation.OperationCode,
                _inputUndoOperation.Account,
                _inputUndoOperation.CashierSessionInfo.CashierSessionId, out _accountOperationsOperation,
                out _, out _, out _undoError);
            
            if (!result)
            {
                // The message text comes from the common services for the returned _undoError.
                base.ErrorMessage = new MessageError { Code = "1", Value = _accountCommonServices.GetErrorMessage(_undoError) };
                return;
            }
        }

        private void FillAccount()
        {
            // Looks the account up by the id carried on the input and, when found, replaces the
            // input's account with the repository copy.
            Domain.Entities.Account account = _accountRepository.GetCardData(_inputUndoOperation.Account.Id);

            if (account != null)
            {
                _inputUndoOperation.Account = account;
                return;
            }

            base.ErrorMessage = new MessageError { Code = "1", Value = "Account data was not found." };
        }

        private void ValidateAccountOperationsOperation()
        {
            if(_accountOperationsOperation!=null)
            {
                // Stores the operation id on the input so the caller holding the same object knows
                // which operation to undo.
                _inputUndoOperation.OperationIdForUndo = _accountOperationsOperation.OperationId;
                return;
            }

            base.ErrorMessage = new MessageError { Code = "1", Value = "AccountOperation data was not found." };
        }

        private void FillCashierSessionInfo()
        {
            // Uses the session of the System user type rather than one supplied by the caller, and
            // replaces whatever the input carried.
            var cashierSessionInfo = _accountCommonServices.GetSystemCashierSessionInfo(UserType.System);

            if (cashierSessionInfo != null)
            {
                _inputUndoOperation.CashierSessionInfo = cashierSessionInfo;
                return;
            }

            base.ErrorMessage = new MessageError
            { Code = "1", Value = "CashierSessionInfo data was not found." };
        }

        private void ValidateCheckProfilePermissions()
        {
            CashierFormFuncionality cashierFormFuncionality;

            // This membership check must come first: GetProfilePermissionsFuncionality calls Find
            // on the same list and reads a member of the result, which is null for a code not in
            // the list.
            var accepted = IsOperationCodeAccepted(_inputUndoOperation.OperationCode, _inputUndoOperation.Account.IsCardC2Go, _inputUndoOperation.Account.IsVirtualCard);

            if (!accepted)
            {
                var message = $"El CodeOperation: {_inputUndoOperation.OperationCode.ToString()}" +
                $" no está habilitado para su uso con el AccountId: {_inputUndoOperation.Account.Id.ToString()}";

                base.ErrorMessage = new MessageError { Code = "1", Value = message };
                return;
            }


            cashierFormFuncionality = GetProfilePermissionsFuncionality(_inputUndoOperation.OperationCode, _inputUndoOperation.Account.IsCardC2Go, _inputUndoOperation.Account.IsVirtualCard);

            // The cashier session is handed to the cashier services just before CheckPermissions
            // is called on that same service.
            SetUserLoggedIn(_inputUndoOperation.CashierSessionInfo);

            // strError from the permission check is appended to the message returned to the
            // caller.
            if (!IsCheckProfilePermissions(cashierFormFuncionality, out var strError))
            {
                var message = $"El usuario no tiene permisos para realizar la acción de anular la operación : {strError}";
                base.ErrorMessage = new MessageError { Code = "1", Value = message };
            }
        }

        private void ValidateAmountInformation()
        {
            // Only negative amounts fail here; an amount of exactly zero passes this check.
            if (_accountOperationsOperation.Amount.Decimal < 0)
            {
                base.ErrorMessage = new MessageError { Code = "1", Value = "Amount value must be greater than 0." };
            }
        }

        private bool IsOperationCodeAccepted(OperationCode operationCode, bool isCardC2Go, bool isVirtualCard)
        {
            // Linear search over a freshly built list; each call rereads the settings through the
            // services.
            return GetAllEnabledUndoOperations(isCardC2Go, isVirtualCard).Find(x => x.CodeOperation == operationCode) != null;
        }

        private CashierFormFuncionality GetProfilePermissionsFuncionality(OperationCode operationCode, bool isCardC2Go, bool isVirtualCard)
        {
            // Returns the functionality of the first entry with that code, from a list rebuilt for
            // this call.
            return GetAllEnabledUndoOperations(isCardC2Go, isVirtualCard).Find(x => x.CodeOperation == operationCode).CashierFormFuncionality;
        }

        private void SetUserLoggedIn(CashierSessionInfo cashierSessionInfo)
        {
            _cashierServices.SetUserLoggedIn(cashierSessionInfo);
        }

        private bool IsCheckProfilePermissions(CashierFormFuncionality cashierFormFuncionality, out string strError)
        {
            return CheckPermissions(cashierFormFuncionality, TypeOperation.UNDO_OPERATION, out strError);
        }

        private bool CheckPermissions(CashierFormFuncionality cashierFormFuncionality, TypeOperation typeOperation, out string error)
        {
            return _cashierServices.CheckPermissions(cashierFormFuncionality, typeOperation, out error);
        }

        private List<UndoOperationCodeTypes> GetAllEnabledUndoOperations(bool isCardC2Go, bool isVirtualCard)
        {
            // The virtual-card flag only affects this setting, which decides between the plain and
            // with-recharge variants of the chips operations below.
            bool integratedChipAndCreditOperations = _accountCommonServices.IsIntegratedChipAndCreditOperations(isVirtualCard);
            bool titoMode = _accountCommonServices.IsTitoMode();

            bool enabledGamingTables = _accountCommonServices.IsGamingTablesEnabled();
            bool enabledCashAdvance = _accountCommonServices.IsCashAdvanceEnabled();
            bool chipsSaleEnabled = _generalParamServices.GetBoolean("GamingTables", "Cashier.ChipsSale.Enabled");
            bool enabledOpenCloseLoop = _generalParamServices.GetBoolean("OpenCloseLoop", "Enabled", false);
            string massiveCardName = _generalParamServices.GetString("OpenCloseLoop", "Name", "Card2Go");

            // Example: gaming tables and chips sale on, integrated operations on, cash advance off
            // and a card that is not C2Go give AccountPromoConsumeCredit, ChargeForTotalRecharge
            // and ChipsSaleWithRecharge.
            var availableOperations = new List<UndoOperationCodeTypes>();

            // AccountPromoConsumeCredit is added whatever the settings.
            availableOperations.Add(CreateUndoOperationCodeType(OperationCode.AccountPromoConsumeCredit, CashierFormFuncionality.Undo,
                "STR_UNDO_LAST_OPERATION"));

            // Undo of the massive card EGM add is offered only for a C2Go card with open/close
            // loop enabled and TITO mode off, and its label gets the configured loop name.
            if (isCardC2Go && enabledOpenCloseLoop && !titoMode)
            {
                availableOperations.Add(CreateUndoOperationCodeType(OperationCode.MassiveCardEgmAdd, CashierFormFuncionality.TerminalsOpenCloseLoopConsumeCredit,
                    "STR_UNDO_LAST_OPERATION", massiveCardName));
            }

            if (enabledGamingTables)
            {
                // Exactly one chips-purchase undo is added: ChargeForTotalRechargePoints when chip
                // and credit operations are not integrated, ChargeForTotalRecharge when they are.
                availableOperations.Add(!integratedChipAndCreditOperations ? //Undo "Pasar a fichas" operations
                    CreateUndoOperationCodeType(OperationCode.ChargeForTotalRechargePoints, CashierFormFuncionality.UndoLastChipsPurchase,
                        "STR_UNDO_LAST_OPERATION_PURCHASE_CHIPS") : 
                    CreateUndoOperationCodeType(OperationCode.ChargeForTotalRecharge, CashierFormFuncionality.UndoLastChipsPurchase,
                        "STR_UNDO_LAST_OPERATION_PURCHASE_CHIPS"));

                if (chipsSaleEnabled)
                {
                    // Without integration the chips sale undo uses the sell/buy functionality;
                    // with integration it is ChipsSaleWithRecharge and reuses the chips purchase
                    // functionality and label.
                    availableOperations.Add(!integratedChipAndCreditOperations ?
                       CreateUndoOperationCodeType(OperationCode.ChipsSale, CashierFormFuncionality.UndoLastChipsSellBuy,
                           "STR_UNDO_LAST_OPERATION_SALE_CHIPS") :
                           CreateUndoOperationCodeType(OperationCode.ChipsSaleWithRecharge, CashierFormFuncionality.UndoLastChipsPurchase,
                        "STR_UNDO_LAST_OPERATION_PURCHASE_CHIPS"));
                }
            }

            // Cash advance undo depends only on its own setting.
            if (enabledCashAdvance)
            {
                availableOperations.Add(CreateUndoOperationCodeType(OperationCode.CashAdvance, CashierFormFuncionality.UndoCashAdvance,
                    "STR_UNDO_LAST_OPERATION_CASH_ADVANCE"));
            }

            return availableOperations;
        }

        private UndoOperationCodeTypes CreateUndoOperationCodeType(OperationCode operationCode, CashierFormFuncionality cashierFormFuncionality, string resource, string openCloseLoop = "")
        {
            // Looks up the label by resource key; when a loop name is given it is appended after a
            // space, so label T and name N become "T N".
            var resourceText = _accountCommonServices.GetResourceString(resource);
            resourceText = string.IsNullOrEmpty(openCloseLoop) ? resourceText : string.Format(resourceText + " " + openCloseLoop);

            return new UndoOperationCodeTypes(operationCode, cashierFormFuncionality, resourceText);
        }
    }
}
