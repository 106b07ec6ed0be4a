/*
 * Closes a play session picked by its play session id and wraps the outcome in a request result.
 * Handle refuses the request with a server error when the MultiSite/IsCenter general parameter is
 * true. Otherwise it builds a domain request from the DTO and constructs a validator for this one
 * call from the request and two services, so no validator state carries over between requests.
 * When the request is valid, the private helper calls the account common services. Handle and the
 * helper share the one builder created in the constructor: the helper fills it and Handle returns
 * its Create result.
 */
using System;
using System.Net;
using AutoMapper;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Account.UseCases.Interfaces.Validators;
using Bralavia.Business.Account.UseCases.Mappers;
using Bralavia.Business.Account.UseCases.Validators;
using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Mappers;
using Bralavia.Core.UseCases.Builders;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Business.Account.UseCases.Interactors
{
    public class CloseCurrentPlaySessionByPlaySessionIdInteractor : IInteractorRequestHandler<CloseCurrentPlaySessionByPlaySessionIdInDto, CloseCurrentPlaySessionByPlaySessionIdOutDto>
    {
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IRequestResultBuilder<CloseCurrentPlaySessionByPlaySessionIdOutDto> _builder;
        private readonly IGeneralParamServices _generalParamServices;
        private readonly IAccountRepository _accountRepository;
        private readonly Mapper<Domain.Entities.CloseCurrentPlaySessionByPlaySessionIdResponse, CloseCurrentPlaySessionByPlaySessionIdOutDto> _domainToOutDtoMapper;

        public CloseCurrentPlaySessionByPlaySessionIdInteractor(IAccountCommonServices accountCommonServices,
                                                                IGeneralParamServices generalParamServices,
                                                                IAccountRepository accountRepository)
        {
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException(nameof(accountCommonServices));
            _generalParamServices = generalParamServices ?? throw new ArgumentNullException(nameof(generalParamServices));
            _accountRepository = accountRepository ?? throw new ArgumentNullException(nameof(accountRepository));
            _builder = new RequestResultBuilder<CloseCurrentPlaySessionByPlaySessionIdOutDto>();
            _domainToOutDtoMapper = new Mapper<Domain.Entities.CloseCurrentPlaySessionByPlaySessionIdResponse, CloseCurrentPlaySessionByPlaySessionIdOutDto>(new CloseCurrentPlaySessionByPlaySessionIdOutDtoProfile());
        }

        public IRequestResult<CloseCurrentPlaySessionByPlaySessionIdOutDto> Handle(CloseCurrentPlaySessionByPlaySessionIdInDto data)
        {
            // A missing MultiSite/IsCenter parameter falls back to false, which lets the close
            // proceed.
            if (!_generalParamServices.GetBoolean("MultiSite", "IsCenter", false))
            {
                var closeCurrentPlaySessionByPlaySessionIdRequest = new Domain.Entities.CloseCurrentPlaySessionByPlaySessionIdRequest
                {
                    PlaySessionId = data.PlaySessionId,
                    ReasonClosePlaySession = data.ReasonClosePlaySession
                };

                if (closeCurrentPlaySessionByPlaySessionIdRequest != null)
                {
                    // The validator gets the request and both services at construction, so
                    // Validate needs no prior setup, and the validator lives only for this call.
                    var validator = new CloseCurrentPlaySessionByPlaySessionIdValidator(closeCurrentPlaySessionByPlaySessionIdRequest,
                                                                                        _accountCommonServices,
                                                                                        _generalParamServices);
                    if (validator.Validate())
                    {
                        CloseCurrentPlaySessionByPlaySessionId(closeCurrentPlaySessionByPlaySessionIdRequest);
                    }
                    else
                    {
                        // Validation failure keeps a 200 OK status and carries the validator's
                        // message as the error.
                        _builder.AddHttpStatusCode(HttpStatusCode.OK);
                        _builder.AddMessageError(validator.ErrorMessage);
                    }


                }

            }
            else
            {
                _builder.AddHttpStatusCode(HttpStatusCode.InternalServerError);
                // Code 3 sets the multisite refusal apart from code 1, which the helper uses for a
                // failed close.
                _builder.AddMessageError("3", "This host is configured in multisite mode.");
            }

            return _builder.Create();

        }


        /// <summary>
        /// Calls the service and writes into the shared builder either the mapped response and a
        /// success message, or error code 1. No status code is set here.
        /// </summary>
        private void CloseCurrentPlaySessionByPlaySessionId(Domain.Entities.CloseCurrentPlaySessionByPlaySessionIdRequest closeCurrentPlaySessionByPlaySessionIdRequest)
        {
            var success = false;
            // This instance is replaced by the service's out argument whenever the call runs.
            var closeCurrentPlaySessionByPlaySessionIdResponse = new Domain.Entities.CloseCurrentPlaySessionByPlaySessionIdResponse();

            if (closeCurrentPlaySessionByPlaySessionIdRequest != null)
            {
                success = _accountCommonServices.CloseCurrentPlaySessionByPlaySessionId(closeCurrentPlaySessionByPlaySessionIdRequest, out closeCurrentPlaySessionByPlaySessionIdResponse);
            }

            // A null request leaves success false, which falls through to the same error as a
            // failure reported by the service.
            if (success)
            {
                _builder.AddValue(_domainToOutDtoMapper.Map(closeCurrentPlaySessionByPlaySessionIdResponse));
                _builder.AddMessage("Close current play session was successfully");
            }
            else
            {
                _builder.AddMessageError("1", "Close current play session was unsuccessfully");
            }

        }

    }
}
