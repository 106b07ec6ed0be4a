/*
 * Checks a request to close the current play session of an account named by internal id, then
 * checks that a closing reason is present. Validate clears any earlier error and runs
 * ValidateAccountId and then ValidateReason, each only while IsValid holds. A positive id must
 * exist through GetCardData, and negative ids are rejected. Id 0 is rejected in cashless or Mico 2
 * setups. In TITO or Mico 3 setups, id 0 is instead replaced in the request by the terminal's
 * virtual account id.
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Account.UseCases.Interfaces.Validators;
using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Validators;
using Bralavia.Core.UseCases.Entities;

namespace Bralavia.Business.Account.UseCases.Validators
{
    public class CloseCurrentPlaySessionByAccountIdInternalValidator : BaseValidator, ICloseCurrentPlaySessionByAccountIdInternalValidator
    {
        /// <summary>
        /// Validate reads and may overwrite AccountId through this property, so it must be set
        /// before Validate runs.
        /// </summary>
        public CloseCurrentPlaySessionByAccountIdInternalRequest InDto { get; set; }

        private readonly IGeneralParamServices _generalParamServices;
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IAccountRepository _accountRepository;

        private Domain.Entities.Account _account;

        public CloseCurrentPlaySessionByAccountIdInternalValidator(CloseCurrentPlaySessionByAccountIdInternalInDto inDto,
            IAccountCommonServices accountCommonServices,
            IGeneralParamServices generalParamServices,
            IAccountRepository accountRepository)
        {
            _generalParamServices = generalParamServices ?? throw new System.ArgumentNullException(nameof(generalParamServices));
            _accountRepository = accountRepository ?? throw new System.ArgumentNullException(nameof(accountRepository));
            _accountCommonServices = accountCommonServices ?? throw new System.ArgumentNullException(nameof(accountCommonServices));
        }

        public override bool Validate()
        {
            ErrorMessage = null;
            if (IsValid) ValidateAccountId();

            // The reason is checked only after the account check has passed.
            if (IsValid) ValidateReason();

            return IsValid;
        }

        private void ValidateAccountId()
        {
            // IsMico3 overrides IsMico2: when both are true, isMico2 is false and onlyMico3 is
            // true.
            bool isMico2 = WELVOLIA.Common.TITO.Utils.IsMico2() && !WELVOLIA.Common.TITO.Utils.IsMico3();
            bool onlyMico3 = WELVOLIA.Common.TITO.Utils.IsMico3();

            // A positive id is accepted only if GetCardData returns an account.
            if (InDto.AccountId > 0)
            {
                _account = _accountRepository.GetCardData(InDto.AccountId);

                if (_account == null)
                {
                    ErrorMessage = new MessageError { Code = "1", Value = "AccountId data was not found." };
                }
            }
            else
            {
                // Negative ids always fail. For 0 the mode flags decide, and if no mode applies, 0
                // passes unchanged.
                if (InDto.AccountId < 0)
                {
                    ErrorMessage = new MessageError { Code = "1", Value = "AccountId value must be greater than 0." };
                }
                else if (InDto.AccountId == 0 && (Database.Misc_Database.IsCashlessMode() || isMico2) && !onlyMico3)
                {
                    // For example, in cashless mode with IsMico3 false, this branch sets the
                    // error. With IsMico3 true, the next branch runs and looks up the virtual
                    // account instead.
                    ErrorMessage = new MessageError { Code = "1", Value = "AccountId value must be greater than 0 in Cashless/Mico 2." };
                }
                else if (InDto.AccountId == 0 && (WELVOLIA.Common.TITO.Utils.IsTitoMode() || onlyMico3) && !isMico2)
                {
                    // The virtual account is looked up by the terminal name of the system cashier
                    // session.
                    _account = _accountRepository.GetVirtualCardData(_accountCommonServices.GetSystemCashierSessionInfo().TerminalName);

                    if (_account == null)
                    {
                        ErrorMessage = new MessageError { Code = "1", Value = "Virtual account data was not found." };
                    }
                    else
                    {
                        // Overwrites the request's 0 with the virtual account's id, so later steps
                        // work with a real account.
                        InDto.AccountId = _account.Id;
                    }
                }
            }
        }

        private void ValidateReason()
        {
            // Only null or empty reasons fail. A whitespace-only reason is accepted.
            if (string.IsNullOrEmpty(InDto.ReasonClosePlaySession))
            {
                ErrorMessage = new MessageError { Code = "1", Value = "Reason to close play session not valid" };
            }
        }
    }
}
