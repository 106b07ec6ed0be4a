/*
 * Checks a request to close a play session named directly by id. The constructor requires a
 * non-null request and services. Validate runs two checks in order, each only while IsValid holds.
 * The play session id must not be negative, and the closing reason must be non-empty. Neither
 * check queries the database.
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Validators;
using Bralavia.Core.UseCases.Entities;

namespace Bralavia.Business.Account.UseCases.Validators
{
    public class CloseCurrentPlaySessionByPlaySessionIdValidator : BaseValidator
    {
        private readonly CloseCurrentPlaySessionByPlaySessionIdRequest _inDto;
        private readonly IGeneralParamServices _generalParamServices;
        private readonly IAccountCommonServices _accountCommonServices;

        public CloseCurrentPlaySessionByPlaySessionIdValidator(
            CloseCurrentPlaySessionByPlaySessionIdRequest inDto,
            IAccountCommonServices accountCommonServices,
            IGeneralParamServices generalParamServices)
        {
            _inDto = inDto ?? throw new System.ArgumentNullException(nameof(inDto));
            _generalParamServices = generalParamServices ?? throw new System.ArgumentNullException(nameof(generalParamServices));
            _accountCommonServices = accountCommonServices ?? throw new System.ArgumentNullException(nameof(accountCommonServices));
        }

        public override bool Validate()
        {
            // The reason check runs only if the play session id check has passed.
            if (IsValid) ValidatePlaySessionId();

            if (IsValid) ValidateReason();

            return IsValid;
        }

        private void ValidatePlaySessionId()
        {
            // Only negative ids are rejected. 0 and any positive id pass without a lookup, despite
            // the message wording.
            if (_inDto.PlaySessionId < 0)
            {
                ErrorMessage = new MessageError { Code = "1", Value = "Play session id not found." };
                return;
            }
        }

        private void ValidateReason()
        {
            // A reason made only of spaces passes, since IsNullOrEmpty is used.
            if (string.IsNullOrEmpty(_inDto.ReasonClosePlaySession))
            {
                ErrorMessage = new MessageError { Code = "1", Value = "Reason to close play session not valid." };
            }
        }

    }
}
