/*
 * Checks an account's email through the common services and reports the outcome. The service's
 * bool is copied into a new ValidateAccountOutDto, which goes into the result whether or not the
 * check passed. On success the result also gets NoContent and a message; on failure it gets status
 * 500 and error "1".
 */
using System;
using System.Net;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Core.UseCases.Builders;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Business.Account.UseCases.Interactors
{
    public class ValidateAccountInteractor : IInteractorRequestHandler<ValidateAccountInDto, ValidateAccountOutDto>
    {
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IRequestResultBuilder<ValidateAccountOutDto> _builder;

        public ValidateAccountInteractor(
              IAccountCommonServices accountCommonServices
            )
        {
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException("accountCommonServices");
            _builder = new RequestResultBuilder<ValidateAccountOutDto>();
        }

        public IRequestResult<ValidateAccountOutDto> Handle(ValidateAccountInDto data)
        {
            var validateAccountOutDto = new ValidateAccountOutDto();
            // A null input adds nothing, so Create returns an empty result. Unlike the other
            // interactors, this one makes no multisite check.
            if (data != null)
            {
                validateAccountOutDto.Success =  _accountCommonServices.EmailValidation(data.AccountId, data.Email);
                _builder.AddValue(validateAccountOutDto);
                if (validateAccountOutDto.Success)
                {
                    _builder.AddHttpStatusCode(HttpStatusCode.NoContent);
                    _builder.AddMessage("Account validated successfully");
                }
                else
                {
                    _builder.AddHttpStatusCode(HttpStatusCode.InternalServerError);
                    _builder.AddMessageError("1", "Error on account validation.");
                }
            }

            return _builder.Create();
        }
    }
}
