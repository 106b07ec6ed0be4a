/*
 * Finds an account by its card track data. It turns the track data into an account id and passes
 * that id to an injected get-account-by-id handler. The base class supplies the builder, the
 * mapper field set in the constructor, and AddResultElements, which receives the inner handler's
 * result. Handle returns the base builder's result in every branch.
 */
using System;
using System.Net;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Account.UseCases.Mappers.Profiles;
using Bralavia.Business.Common.UseCases.Interactors;
using Bralavia.Business.Common.UseCases.Mappers;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Business.Account.UseCases.Interactors
{
    public class GetAccountByTrackDataInteractor : UseCaseByTrackDataInteractor<GetAccountByIdOutDto, GetAccountByTrackDataOutDto>,
                                                   IInteractorRequestHandler<string, GetAccountByTrackDataOutDto>
    {
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IInteractorRequestHandler<long, GetAccountByIdOutDto> _getAccountById;

        public GetAccountByTrackDataInteractor(IInteractorRequestHandler<long, GetAccountByIdOutDto> getAccountById,
																				             IAccountCommonServices accountCommonServices)
        {
            _getAccountById = getAccountById ?? throw new ArgumentNullException(nameof(getAccountById));
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException(nameof(accountCommonServices));
            // The base class's _mapper is set here to convert the by-id output DTO into the
            // track-data output DTO.
            _mapper = new Mapper<GetAccountByIdOutDto, GetAccountByTrackDataOutDto>(new AccountByTrackDataOutDtoProfile());
        }

        public IRequestResult<GetAccountByTrackDataOutDto> Handle(string data)
        {
            if (!_accountCommonServices.IsMultiSite())
            {
	              long accountId = _accountCommonServices.GetAccountIdByTrackData(data);

                // An account id of 0 means the track data has no associated account; any other
                // value is passed on to the by-id handler.
                if (accountId != 0)
                {
                    // The inner result goes to the inherited AddResultElements rather than being
                    // returned directly, so the caller receives this handler's own builder result.
                    var getAccountByIdResult = _getAccountById.Handle(accountId);
                    AddResultElements(getAccountByIdResult);
                }
                else
                {
                    _builder.AddHttpStatusCode(HttpStatusCode.NoContent);
                    // The not-found message includes the raw track data string that was passed in.
                    _builder.AddMessageError("1", $"data was not retrieved. TrackData {data} does not have an associated account.");
                }
            }
            else
            {
                _builder.AddHttpStatusCode(HttpStatusCode.InternalServerError);
                _builder.AddMessageError("3", "This host is configured in multisite mode.");
            }

            return _builder.Create();
        }
    }
}
