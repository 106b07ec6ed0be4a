/*
 * Lists the play sessions for a terminal within a date range and account type, adding one mapped
 * output value per session. Handle refuses the request with a server error when the
 * MultiSite/IsCenter parameter is true. Otherwise it builds a domain request, gives it to the
 * injected validator through InDto and, if the request is valid, runs the private helper. The
 * helper asks the account common services for the sessions and adds each one to the builder shared
 * with Handle, which then returns the builder's result.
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
    public class GetPlaySessionsByRangeInteractor : IInteractorRequestHandler<GetPlaySessionsByRangeInDto, GetPlaySessionsByRangeOutDto>
    {
        private readonly IRequestResultBuilder<GetPlaySessionsByRangeOutDto> _builder;
        private readonly IAccountRepository _accountRepository;
        private readonly IGeneralParamServices _generalParamServices;
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly Mapper<Domain.Entities.PlaySessionsByRange, GetPlaySessionsByRangeOutDto> _domainToOutDtoMapper;
        private readonly IGetPlaySessionByRangeValidator _validator;

        public GetPlaySessionsByRangeInteractor(IAccountRepository accountRepository,
                                                IGeneralParamServices generalParamServices,
                                                IAccountCommonServices accountCommonServices,
                                                IGetPlaySessionByRangeValidator validator)
        {

            _builder = new RequestResultBuilder<GetPlaySessionsByRangeOutDto>();
            _accountRepository = accountRepository ?? throw new ArgumentNullException(nameof(accountRepository));
            _generalParamServices = generalParamServices ?? throw new ArgumentNullException(nameof(generalParamServices));
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException(nameof(accountCommonServices));
            _domainToOutDtoMapper = new Mapper<Domain.Entities.PlaySessionsByRange, GetPlaySessionsByRangeOutDto>(new GetPlaySessionsByRangeOutIDtoProfile());
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
        }
        public IRequestResult<GetPlaySessionsByRangeOutDto> Handle(GetPlaySessionsByRangeInDto data)
        {
	          // The parameter defaults to false, so a host without the MultiSite/IsCenter setting
	          // is served.
	          if (!_generalParamServices.GetBoolean("MultiSite", "IsCenter", false))
            {
                // The DTO's AccountType becomes the request's Type; the terminal and both dates
                // are copied as given.
                var getPlaySessionsByRange = new Domain.Entities.GetPlaySessionsByRangeRequest
                {
                    Terminal = data.Terminal,
                    StartDate = data.StartDate,
                    EndDate = data.EndDate,
                    Type = data.AccountType
                };

                // InDto must be set before Validate, which takes no argument. The injected
                // validator keeps the last request assigned to it.
                _validator.InDto = getPlaySessionsByRange;

                if (_validator.Validate())
                {
                    GetPlaySessionsByRange(getPlaySessionsByRange);
                }
                else
                {
                    // Invalid input still answers 200 OK, with the validator's error message.
                    _builder.AddHttpStatusCode(HttpStatusCode.OK);
                    _builder.AddMessageError(_validator.ErrorMessage);
                }
            }
            else
            {
                _builder.AddHttpStatusCode(HttpStatusCode.InternalServerError);
                _builder.AddMessageError("3", "This host is configured in multisite mode.");
            }

            return _builder.Create();
        }

        /// <summary>
        /// Fetches the sessions and writes them, or error code 1, into the shared builder without
        /// setting a status code.
        /// </summary>
        private void GetPlaySessionsByRange(Domain.Entities.GetPlaySessionsByRangeRequest getPlaySessionsByRangeRequest)
        {
            bool success = false;
            Domain.Entities.GetPlaySessionsByRangeResponse getPlaySessionsByRangeResponse = new Domain.Entities.GetPlaySessionsByRangeResponse();

            if (getPlaySessionsByRangeRequest != null)
            {
                // On success the out response holds the session list. When the request is null the
                // call is skipped and the freshly created response stays unused.
                success = _accountCommonServices.GetPlaySessionsByRange(getPlaySessionsByRangeRequest, out getPlaySessionsByRangeResponse);
            }

            if (success)
            {
                // Each session is mapped and added on its own, in list order. Three sessions mean
                // three AddValue calls followed by one success message; an empty list adds no
                // value but still reports success.
                foreach (Domain.Entities.PlaySessionsByRange playSessionsByRange in getPlaySessionsByRangeResponse.playSessionsByRanges)
                {
                    _builder.AddValue(_domainToOutDtoMapper.Map(playSessionsByRange));
                }
                
                _builder.AddMessage("GetPlaySessionsByRange was successfully");
            }
            else
            {
                _builder.AddMessageError("1", "CheckOpenedPlaySession was unsuccessfully");
            }
        }
    }
}
