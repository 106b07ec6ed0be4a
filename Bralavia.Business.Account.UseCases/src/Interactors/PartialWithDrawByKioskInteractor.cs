/*
 * Performs a partial withdrawal at a kiosk and reports the outcome through a request result.
 * Handle refuses with a server error when the account common services report a multisite host.
 * Otherwise it copies the kiosk code, provider, track data and amount into a domain request,
 * checks it with a validator built for this call and, if valid, runs the private helper. The
 * helper calls the withdrawal service, which hands back the response and its own error message and
 * code through out parameters. It then writes the mapped response or the errors into the builder
 * shared with Handle.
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
    public class PartialWithDrawByKioskInteractor : IInteractorRequestHandler<PartialWithDrawByKioskInDto, PartialWithDrawByKioskOutDto>
    {
        private readonly IRequestResultBuilder<PartialWithDrawByKioskOutDto> _builder;
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IGeneralParamServices _generalParamServices;
        private readonly Mapper<Domain.Entities.PartialWithDrawByKioskResponse, PartialWithDrawByKioskOutDto> _domainToOutDtoMapper;

        public PartialWithDrawByKioskInteractor(IAccountCommonServices accountCommonServices, IGeneralParamServices generalParamServices)
        {
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException(nameof(accountCommonServices));
            _generalParamServices = generalParamServices ?? throw new ArgumentNullException(nameof(generalParamServices));
            // The mapper uses the withdraw-by-kiosk profile to turn the domain response into the
            // output DTO.
            _domainToOutDtoMapper = new Mapper<Domain.Entities.PartialWithDrawByKioskResponse, PartialWithDrawByKioskOutDto>(new WithDrawByKioskOutDtoProfile());
            _builder = new RequestResultBuilder<PartialWithDrawByKioskOutDto>();
        }
        public IRequestResult<PartialWithDrawByKioskOutDto> Handle(PartialWithDrawByKioskInDto data)
        {
            if (!_accountCommonServices.IsMultiSite())
            {
                var partialWithDrawByKioskRequest = new Domain.Entities.PartialWithDrawByKioskRequest
                {
                    KioskCode = data.KioskCode,
                    Provider = data.Provider,
                    TrackData = data.TrackData,
                    Amount = data.Amount
                };

                if (partialWithDrawByKioskRequest is not null)
                {
                    // The validator gets both services and the request at construction, so
                    // Validate needs no further input.
                    var validator = new PartialWithDrawByKioskValidator(_accountCommonServices, _generalParamServices, partialWithDrawByKioskRequest);

                    if (validator.Validate())
                    {
                        PartialWithdrawByKiosk(partialWithDrawByKioskRequest);
                    }
                    else
                    {
                        // A rejected request keeps 200 OK and carries the validator's message as
                        // the error.
                        _builder.AddHttpStatusCode(HttpStatusCode.OK);
                        _builder.AddMessageError(validator.ErrorMessage);
                    }
                }
            }
            else
            {
                _builder.AddHttpStatusCode(HttpStatusCode.InternalServerError);
                // Code 3 marks the multisite refusal; code 1 is used for a failed withdrawal.
                _builder.AddMessageError("3", "This host is configured in multisite mode.");
            }

            return _builder.Create();
        }

        /// <summary>
        /// Runs the withdrawal and records success or failure in the shared builder; no status code
        /// is set on either path.
        /// </summary>
        private void PartialWithdrawByKiosk(Domain.Entities.PartialWithDrawByKioskRequest partialWithDrawByKioskRequest)
        {
            bool dataRetrieved = false;
            // The code and message start empty, so when the service call is skipped only the
            // generic error is added.
            string errorMessage= string.Empty;
            string errorCode = string.Empty;
            var partialWithDrawByKioskResponse = new Domain.Entities.PartialWithDrawByKioskResponse();

            if (partialWithDrawByKioskRequest is not null)
            {
                dataRetrieved = _accountCommonServices.PartialWithDrawByKiosk(partialWithDrawByKioskRequest, out partialWithDrawByKioskResponse, out errorMessage, out errorCode);
            }

            if (dataRetrieved)
            {
                _builder.AddValue(_domainToOutDtoMapper.Map(partialWithDrawByKioskResponse));
                _builder.AddMessage("The partial withdraw was successfully");
            }
            else
            {
                _builder.AddMessageError("1", "The partial withdraw was unsuccessfully");

                // The service's detail is added as a second error only when its code or message is
                // non-empty. For instance, a code of 5 with an empty message gives two errors: (1,
                // generic text) and (5, empty).
                if (!string.IsNullOrEmpty(errorCode) || !string.IsNullOrEmpty(errorMessage))
                {
                    _builder.AddMessageError(errorCode, errorMessage);
                }

            }
        }
    }
}
