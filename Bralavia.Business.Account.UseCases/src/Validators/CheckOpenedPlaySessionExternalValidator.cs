/*
 * Checks a request that names an account by an external reference id. Validate clears any earlier
 * error and then, while IsValid holds, runs a single check. That check requires a non-empty
 * reference id that WELVOLIA.Common.Accounts resolves to an account id other than -1. The
 * constructor null-checks the repository and service dependencies, but the check itself goes
 * through the static lookup.
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Account.UseCases.Interfaces.Validators;
using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Validators;
using Bralavia.Core.UseCases.Entities;

namespace Bralavia.Business.Account.UseCases.Validators
{
    public class CheckOpenedPlaySessionExternalValidator : BaseValidator, ICheckOpenedPlaySessionExternalValidator
    {
        /// <summary>
        /// Validate reads the request from this property, so it must hold a request before Validate
        /// is called.
        /// </summary>
        public CheckOpenedPlaySessionExternalRequest InDto { get; set; }

        private readonly IGeneralParamServices _generalParamServices;
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IAccountRepository _accountRepository;

        private Domain.Entities.Account _account;

        public CheckOpenedPlaySessionExternalValidator(CheckOpenedPlaySessionExternalRequest inDto,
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
            if (IsValid) ValidateAccountExternalId();

            return IsValid;
        }

        private void ValidateAccountExternalId()
        {
            // Null or empty ids stop here, before any database work is done.
            if (string.IsNullOrEmpty(InDto.ExternalAccountId))
            {
                ErrorMessage = new MessageError { Code = "1", Value = "External Account ID not valid" };
                return;
            }

            long accountId;
            // The lookup runs inside a DB_TRX scope, which is disposed as soon as the id has been
            // read.
            using (new Database.DB_TRX())
            {
                accountId = WELVOLIA.Common.Accounts.GetAccountIdSearchedByReferenceId(InDto.ExternalAccountId);

            }

            // A result of -1 is treated as not found. Any other value passes, and the id is not
            // stored on the validator.
            if (accountId == -1)
            {
                ErrorMessage = new MessageError { Code = "1", Value = "External account data was not found." };
            }
        }
    }
}
