/*
 * Checks a request to close the current play session of an account named by an external reference
 * id. Validate clears any earlier error and runs two checks in order, each only while IsValid
 * holds. The reference id must be non-empty and must resolve through WELVOLIA.Common.Accounts to
 * something other than -1. A non-empty closing reason must also be given.
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Account.UseCases.Interfaces.Validators;
using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Validators;
using Bralavia.Core.UseCases.Entities;

namespace Bralavia.Business.Account.UseCases.Validators
{
    public class CloseCurrentPlaySessionByAccountIdExternalValidator : BaseValidator, ICloseCurrentPlaySessionByAccountIdExternalValidator
    {
        /// <summary>
        /// Validate reads both the reference id and the reason from this property, so it must be
        /// set before Validate runs.
        /// </summary>
        public CloseCurrentPlaySessionByAccountIdExternalRequest InDto { get; set; }

        private readonly IGeneralParamServices _generalParamServices;
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IAccountRepository _accountRepository;

        private Domain.Entities.Account _account;

        public CloseCurrentPlaySessionByAccountIdExternalValidator(CloseCurrentPlaySessionByAccountIdExternalRequest inDto,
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

            // The reason is only checked once the id has passed, so a request with both values bad
            // reports the id error.
            if (IsValid) ValidateReason();

            return IsValid;
        }

        private void ValidateAccountExternalId()
        {
            // Null or empty ids fail here without reaching the database.
            if (string.IsNullOrEmpty(InDto.ExternalAccountId))
            {
                ErrorMessage = new MessageError { Code = "1", Value = "External Account ID not valid" };
                return;
            }

            long accountId;
            // The lookup is wrapped in a DB_TRX scope that is disposed right after the id is read.
            using (new Database.DB_TRX())
            {
                accountId = WELVOLIA.Common.Accounts.GetAccountIdSearchedByReferenceId(InDto.ExternalAccountId);

            }

            // -1 means no account matched the reference id. Other values pass and are not kept.
            if (accountId == -1)
            {
                ErrorMessage = new MessageError { Code = "1", Value = "External account data was not found." };
            }
        }

        private void ValidateReason()
        {
            // A whitespace-only reason passes, because only null and empty strings are rejected.
            if (string.IsNullOrEmpty(InDto.ReasonClosePlaySession))
            {
                ErrorMessage = new MessageError { Code = "1", Value = "Reason to close play session not valid" };
            }
        }
    }
}
