/*
 * Closes the current play session of an account, picked by account id, and reports the outcome as
 * a request result. Handle first reads the MultiSite/IsCenter general parameter and refuses the
 * request on a center host. Otherwise it copies the DTO into a domain request and hands it to the
 * injected validator. Only when validation passes does it call the private helper, which asks the
 * account common services to do the close. Handle and the helper share the builder made in the
 * constructor: the helper writes its value and messages into it instead of returning them, and
 * Handle returns the builder's Create result.
 */
using System;
using System.Net;
using AutoMapper;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Account.UseCases.Interfaces.Validators;
using Bralavia.Business.Account.UseCases.Mappers;
using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Mappers;
using Bralavia.Core.UseCases.Builders;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Business.Account.UseCases.Interactors
{
    public class CloseCurrentPlaySessionByAccountIdInternalInteractor :
        IInteractorRequestHandler<CloseCurrentPlaySessionByAccountIdInternalInDto, CloseCurrentPlaySessionByAccountIdInternalOutDto>
    {
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IRequestResultBuilder<CloseCurrentPlaySessionByAccountIdInternalOutDto> _builder;
        private readonly IGeneralParamServices _generalParamServices;
        private readonly IAccountRepository _accountRepository;
        private readonly Mapper<Domain.Entities.CloseCurrentPlaySessionByAccountIdInternalResponse, CloseCurrentPlaySessionByAccountIdInternalOutDto> _domainToOutDtoMapper;
        private readonly ICloseCurrentPlaySessionByAccountIdInternalValidator _validator;

        public CloseCurrentPlaySessionByAccountIdInternalInteractor(IAccountCommonServices accountCommonServices,
                                                                    IGeneralParamServices generalParamServices,
                                                                    IAccountRepository accountRepository,
                                                                    ICloseCurrentPlaySessionByAccountIdInternalValidator validator)
        {
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException(nameof(accountCommonServices));
            _generalParamServices = generalParamServices ?? throw new ArgumentNullException(nameof(generalParamServices));
            _accountRepository = accountRepository ?? throw new ArgumentNullException(nameof(accountRepository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            // The builder and mapper are built here rather than injected, so each interactor
            // instance owns its own pair.
            _builder = new RequestResultBuilder<CloseCurrentPlaySessionByAccountIdInternalOutDto>();
            _domainToOutDtoMapper = new Mapper<Domain.Entities.CloseCurrentPlaySessionByAccountIdInternalResponse, CloseCurrentPlaySessionByAccountIdInternalOutDto>(new CloseCurrentPlaySessionByAccountIdInternalOutDtoProfile());
        }

        public IRequestResult<CloseCurrentPlaySessionByAccountIdInternalOutDto> Handle(CloseCurrentPlaySessionByAccountIdInternalInDto data)
        {
            // The parameter defaults to false, so a host without the MultiSite/IsCenter setting
            // counts as a non-center host and the close goes ahead.
            if (_generalParamServices.GetBoolean("MultiSite", "IsCenter", false) == false)
            {
                var closeCurrentPlaySessionByAccountIdInternal = new Domain.Entities.CloseCurrentPlaySessionByAccountIdInternalRequest
                {
                    AccountId = data.AccountId,
                    ReasonClosePlaySession = data.ReasonClosePlaySession
                };

                if (closeCurrentPlaySessionByAccountIdInternal != null)
                {
                    // Validate takes no argument, so the request must be placed in InDto first.
                    // The validator is injected and kept in a field, so each call replaces the
                    // request left by the previous one.
                    _validator.InDto = closeCurrentPlaySessionByAccountIdInternal;
                    if (_validator.Validate())
                    {
                        CloseCurrentPlaySessionByAccountId(closeCurrentPlaySessionByAccountIdInternal);
                    }
                    else
                    {
                        // A failed validation still answers 200 OK, with the validator's own error
                        // message; only the center-host branch below sets a server error status.
                        _builder.AddHttpStatusCode(HttpStatusCode.OK);
                        _builder.AddMessageError(_validator.ErrorMessage);
                    }
                }
            }
            else
            {
                _builder.AddHttpStatusCode(HttpStatusCode.InternalServerError);
                // Error code 3 marks the multisite refusal, apart from code 1, which the helper
                // uses when the close itself fails.
                _builder.AddMessageError("3", "This host is configured in multisite mode.");
            }

            return _builder.Create();

        }


        /// <summary>
        /// Performs the close and records the outcome in the shared builder. It sets no HTTP
        /// status, so the builder's default status applies on both outcomes.
        /// </summary>
        private void CloseCurrentPlaySessionByAccountId(Domain.Entities.CloseCurrentPlaySessionByAccountIdInternalRequest closeCurrentPlaySessionByAccountIdInternalRequest)
        {
            var success = false;
            // The service assigns this through its out parameter, so this fresh instance survives
            // only if the call is skipped.
            var closeCurrentPlaySessionByAccountIdInternalResponse = new Domain.Entities.CloseCurrentPlaySessionByAccountIdInternalResponse();

            if (closeCurrentPlaySessionByAccountIdInternalRequest != null)
            {
                success = _accountCommonServices.CloseCurrentPlaySessionByAccountIdInternal(closeCurrentPlaySessionByAccountIdInternalRequest, out closeCurrentPlaySessionByAccountIdInternalResponse);
            }

            // success stays false when the request is null or when the service reports failure; in
            // both cases no mapped value is added.
            if (success)
            {
                _builder.AddValue(_domainToOutDtoMapper.Map(closeCurrentPlaySessionByAccountIdInternalResponse));
                _builder.AddMessage("Close current play session was successfully");
            }
            else
            {
                _builder.AddMessageError("1", "Close current play session was unsuccessfully");
            }

        }

    }
}
