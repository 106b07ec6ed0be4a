/*
 * Withdraws an amount from an account at a kiosk. Handle turns away multisite hosts and copies the
 * kiosk code, provider, track data and amount from the DTO into a WithDrawByKioskRequest. It runs
 * WithDrawByKioskValidator with the common and general-parameter services and, on a pass, calls
 * the private WithdrawByKiosk. That method has the common service perform the withdrawal and maps
 * the service's response into the output DTO. On failure it adds the service's own code and
 * message beside a generic error. The builder field gathers everything for Create.
 */
using System;
using System.Net;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Account.UseCases.Mappers;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Account.UseCases.Validators;
using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Mappers;
using Bralavia.Core.UseCases.Builders;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Business.Account.UseCases.Interactors
{
    public class WithDrawByKioskInteractor : IInteractorRequestHandler<WithDrawByKioskInDto, WithDrawByKioskOutDto>
    {
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IRequestResultBuilder<WithDrawByKioskOutDto> _builder;
        private readonly Mapper<WithDrawByKioskResponse, WithDrawByKioskOutDto> _domainToOutDtoMapper;
        private readonly IGeneralParamServices _generalParamServices;

        public WithDrawByKioskInteractor(
              IAccountCommonServices accountCommonServices
            , IGeneralParamServices generalParamServices
            )
        {
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException("accountCommonServices");
            _generalParamServices = generalParamServices ?? throw new ArgumentNullException("generalParamServices");
            _domainToOutDtoMapper = new Mapper<WithDrawByKioskResponse, WithDrawByKioskOutDto>(new WithDrawByKioskOutDtoProfile());
            _builder = new RequestResultBuilder<WithDrawByKioskOutDto>();
        }

        public IRequestResult<WithDrawByKioskOutDto> Handle(WithDrawByKioskInDto data)
        {
            if (!_accountCommonServices.IsMultiSite())
            {
                // Only these four fields are carried over from the DTO, and the request is built
                // fresh on every call.
                var withDrawByKioskRequest = new WithDrawByKioskRequest
                {
                    KioskCode = data.KioskCode,
                    Provider = data.Provider,
                    TrackData = data.TrackData,
                    Amount = data.Amount
                };
                if (withDrawByKioskRequest != null)
                {
                    var validator = new WithDrawByKioskValidator(_accountCommonServices
                        , _generalParamServices
                        , withDrawByKioskRequest);
                    if (validator.Validate())
                    {
                        WithdrawByKiosk(withDrawByKioskRequest);
                    }
                    else
                    {
                        // A failed validation is reported with status OK together with the
                        // validator's message, unlike the NoContent used by the recharge and undo
                        // interactors. No withdrawal is attempted.
                        _builder.AddHttpStatusCode(HttpStatusCode.OK);
                        _builder.AddMessageError(validator.ErrorMessage);
                    }
                }

            }
            else
            {
                _builder.AddHttpStatusCode(HttpStatusCode.InternalServerError);
                _builder.AddMessageError("3", "This host is configured in multisite mode.");
            }

            return _builder.Create();
        }

        private void WithdrawByKiosk(WithDrawByKioskRequest withDrawByKioskRequest)
        {
            bool ok = false;
            string message = string.Empty;
            string code = string.Empty;
            // resp, message and code start as defaults; the out arguments of WithDrawByKiosk
            // overwrite all three whenever the service is called.
            WithDrawByKioskResponse resp = new WithDrawByKioskResponse();
            if (withDrawByKioskRequest != null)
            {
                ok = _accountCommonServices.WithDrawByKiosk(withDrawByKioskRequest, out resp, out message, out code);
            }
            // The response is mapped into the result only when the service returns true.
            if (ok)
            {                
                _builder.AddValue(_domainToOutDtoMapper.Map(resp));
                _builder.AddMessage("The withdraw was successfully");
            }
            else
            {
                _builder.AddMessageError("1", "The withdraw was unsuccessfully");
                // On failure the service's details are added as a second error when either part is
                // non-empty. An empty code with a non-empty message still adds an entry, with an
                // empty code; when both are empty, only error "1" remains.
                if (!string.IsNullOrEmpty(code) || !string.IsNullOrEmpty(message))
                {
                    _builder.AddMessageError(code, message);
                }
            }
        }
    }
}
