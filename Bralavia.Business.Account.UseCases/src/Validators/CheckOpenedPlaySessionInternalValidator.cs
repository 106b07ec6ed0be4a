/*
 * Checks a request that names an account by internal id, and for id 0 can resolve a terminal's
 * virtual account. Validate clears any earlier error and runs ValidateAccountId while IsValid
 * holds. A positive id must be found through the repository's GetCardData, and a negative id is
 * rejected. For 0, the outcome depends on cashless, TITO and Mico flags read from static
 * utilities. When a virtual account is found, its id is written back into the request.
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Account.UseCases.Interfaces.Validators;
using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Validators;
using Bralavia.Core.UseCases.Entities;

namespace Bralavia.Business.Account.UseCases.Validators
{
    public class CheckOpenedPlaySessionInternalValidator : BaseValidator, ICheckOpenedPlaySessionInternalValidator
    {
        public CheckOpenedPlaySessionInternalRequest InDto { get; set; }

        private readonly IGeneralParamServices _generalParamServices;
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IAccountRepository _accountRepository;

        private Domain.Entities.Account _account;

        public CheckOpenedPlaySessionInternalValidator(CheckOpenedPlaySessionInternalRequest inDto,
            IAccountCommonServices accountCommonServices,
            IGeneralParamServices generalParamServices,
            IAccountRepository accountRepository)
        {
            _generalParamServices = generalParamServices ?? throw new System.ArgumentNullException(nameof(generalParamServices));
            _accountCommonServices = accountCommonServices ?? throw new System.ArgumentNullException(nameof(accountCommonServices));
            _accountRepository = accountRepository ?? throw new System.ArgumentNullException(nameof(accountRepository));
        }

        public override bool Validate()
        {
            ErrorMessage = null;
            if (IsValid) ValidateAccountId();

            return IsValid;
        }

        private void ValidateAccountId()
        {
            // isMico2 is false whenever IsMico3 is true, so Mico 3 takes precedence over Mico 2 in
            // every branch below.
            bool isMico2 = WELVOLIA.Common.TITO.Utils.IsMico2() && !WELVOLIA.Common.TITO.Utils.IsMico3();
            bool onlyMico3 = WELVOLIA.Common.TITO.Utils.IsMico3();

            // Only positive ids are looked up here, and a missing account fails validation.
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
                // The branches below handle 0 and negative ids. When none of cashless, Mico 2,
                // TITO or Mico 3 applies, no branch matches and 0 passes with no lookup and no
                // error.
                if (InDto.AccountId < 0)
                {
                    ErrorMessage = new MessageError { Code = "1", Value = "AccountId value must be greater than 0." };
                }
                else if (InDto.AccountId == 0 && (Database.Misc_Database.IsCashlessMode() || isMico2) && !onlyMico3)
                {
                    // This is reached for id 0 in cashless mode or Mico 2. For example, with
                    // IsMico3 true, onlyMico3 is true, so this branch is blocked even in cashless
                    // mode and the next branch runs instead.
                    ErrorMessage = new MessageError { Code = "1", Value = "AccountId value must be greater than 0 in Cashless/Mico 2." };
                }
                else if (InDto.AccountId == 0 && (WELVOLIA.Common.TITO.Utils.IsTitoMode() || onlyMico3) && !isMico2)
                {
                    // The virtual account is found by the terminal name from the system cashier
                    // session info.
                    _account = _accountRepository.GetVirtualCardData(_accountCommonServices.GetSystemCashierSessionInfo().TerminalName);

                    if (_account == null)
                    {
                        ErrorMessage = new MessageError { Code = "1", Value = "Virtual account data was not found." };
                    }
                    else
                    {
                        // Writing the id back into the request means code that runs after
                        // validation sees the virtual account's id instead of 0.
                        InDto.AccountId = _account.Id;
                    }
                }
            }
        }
    }
}
