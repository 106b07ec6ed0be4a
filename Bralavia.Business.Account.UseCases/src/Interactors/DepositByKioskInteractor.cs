/*
 * Performs a deposit at a kiosk and reports the outcome through a request result. Handle refuses
 * the request with a server error when the account common services report a multisite host.
 * Otherwise it copies the DTO into a domain request, checks it with a validator built for this
 * call and, if valid, runs the private helper. The helper calls the deposit service, which hands
 * back the response plus its own error message and code through out parameters. It then writes
 * either the mapped response or the errors into the builder shared with Handle.
 */
using System;
using System.Net;
using AutoMapper;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Account.UseCases.Mappers;
using Bralavia.Business.Account.UseCases.Validators;
using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Mappers;
using Bralavia.Core.UseCases.Builders;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Business.Account.UseCases.Interactors
{
    public class DepositByKioskInteractor: IInteractorRequestHandler<DepositByKioskInDto, DepositByKioskOutDto>
    {
        private readonly IRequestResultBuilder<DepositByKioskOutDto> _builder;
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IGeneralParamServices _generalParamServices;
        private readonly Mapper<Domain.Entities.DepositByKioskResponse, DepositByKioskOutDto> _domainToOutDtoMapper;
        public DepositByKioskInteractor(IAccountCommonServices accountCommonServices, IGeneralParamServices generalParamServices)
        {
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException(nameof(accountCommonServices));
            _generalParamServices = generalParamServices ?? throw new ArgumentNullException(nameof(generalParamServices));
            _domainToOutDtoMapper = new Mapper<Domain.Entities.DepositByKioskResponse, DepositByKioskOutDto>(new DepositByKioskOutDtoProfile());
            _builder = new RequestResultBuilder<DepositByKioskOutDto>();
        }

        public IRequestResult<DepositByKioskOutDto> Handle(DepositByKioskInDto data)
        {
            if (!_accountCommonServices.IsMultiSite())
            {
                // The DTO's CloseMBSession flag goes into the request's CloseSession property; the
                // other fields are copied under the same names.
                var depositByKioskRequest = new Domain.Entities.DepositByKioskRequest
                {
                    KioskCode = data.KioskCode,
                    Provider = data.Provider,
                    TrackData = data.TrackData,
                    Amount = data.Amount,
                    CloseSession = data.CloseMBSession
                };

                if (depositByKioskRequest is not null)
                {
                    // The validator gets both services and the request at construction, so
                    // Validate needs no further input.
                    var validator = new DepositByKioskValidator(_accountCommonServices, _generalParamServices, depositByKioskRequest);

                    if (validator.Validate())
                    {
                        DepositByKiosk(depositByKioskRequest);
                    }
                    else
                    {
                        // A rejected request still answers 200 OK, with the validator's message as
                        // the error.
                        _builder.AddHttpStatusCode(HttpStatusCode.OK);
                        _builder.AddMessageError(validator.ErrorMessage);
                    }
                }
            }
            else
            {
                _builder.AddHttpStatusCode(HttpStatusCode.InternalServerError);
                // Code 3 marks the multisite refusal; the helper uses code 1 for a failed deposit.
                _builder.AddMessageError("3", "This host is configured in multisite mode.");
            }

            return _builder.Create();
        }

        /// <summary>
        /// Runs the deposit and records success or failure in the shared builder; no status code is
        /// set on either path.
        /// </summary>
        private void DepositByKiosk(Domain.Entities.DepositByKioskRequest depositByKioskRequest)
        {
            bool dataRetrieved = false;
            string errorMessage = string.Empty;
            string errorCode = string.Empty;
            // This is overwritten by the service's out argument when the call runs. The error code
            // and message start empty, so a skipped call adds only the generic error.
            var depositByKioskResponse = new Domain.Entities.DepositByKioskResponse();

            if (depositByKioskRequest is not null)
            {
                dataRetrieved = _accountCommonServices.DepositByKiosk(depositByKioskRequest, out depositByKioskResponse, out errorMessage, out errorCode);
            }

            if (dataRetrieved)
            {
                _builder.AddValue(_domainToOutDtoMapper.Map(depositByKioskResponse));
                _builder.AddMessage("The deposit was successfully");
            }
            else
            {
                _builder.AddMessageError("1", "The deposit was unsuccessfully");

                // The service's detail is added as a second error when its code or its message is
                // non-empty. For example, an empty code with message X gives two errors: (1,
                // generic text) and (empty, X).
                if (!string.IsNullOrEmpty(errorCode) || !string.IsNullOrEmpty(errorMessage))
                {
                    _builder.AddMessageError(errorCode, errorMessage);
                }
            }
        }
    }
}
