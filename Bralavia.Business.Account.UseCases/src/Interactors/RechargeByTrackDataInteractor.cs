/*
 * Recharges an account identified by card track data rather than by numeric id. Handle first turns
 * away a multisite host, then resolves the track data to an account through the injected lookup
 * handler. It passes that account's id, with the recharge input, to the id-based recharge handler
 * and hands the inner result to AddResultElements. The builder and mapper it writes to are
 * inherited fields, since neither is declared here. The constructor must assign the mapper, which
 * pairs the id-based recharge output with the track-data output type.
 */
using System;
using System.Linq;
using System.Net;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Account.UseCases.Mappers.Profiles;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Mappers;
using Bralavia.Business.Common.UseCases.Interactors;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Business.Account.UseCases.Interactors
{
    public class RechargeByTrackDataInteractor : UseCaseByTrackDataInteractor<RechargeOutDto, RechargeByTrackDataOutDto>
                                               , IInteractorRequestHandler<string, RechargeInDto, RechargeByTrackDataOutDto>
    {
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IInteractorRequestHandler<string, GetAccountByTrackDataOutDto> _getAccountByTrackData;
        private readonly IInteractorRequestHandler<long, RechargeInDto, RechargeOutDto> _recharge;

        public RechargeByTrackDataInteractor(
            IInteractorRequestHandler<string, GetAccountByTrackDataOutDto> getAccountByTrackData
          , IInteractorRequestHandler<long, RechargeInDto, RechargeOutDto> recharge
          , IAccountCommonServices accountCommonServices
          )
        {
            _getAccountByTrackData = getAccountByTrackData ?? throw new ArgumentNullException("getAccountByTrackData");
            _recharge = recharge ?? throw new ArgumentNullException("recharge");
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException("accountCommonServices");
            // The profile decides how RechargeOutDto fields are carried into
            // RechargeByTrackDataOutDto; the mapper is stored in the inherited field rather than a
            // local one.
            _mapper = new Mapper<RechargeOutDto, RechargeByTrackDataOutDto>(new RechargeByTrackDataOutDtoProfile());
        }

        public IRequestResult<RechargeByTrackDataOutDto> Handle(string data1, RechargeInDto data2)
        {
            // The multisite check runs before any lookup, so a multisite host gets status 500 and
            // error code "3" without any account being read or any recharge tried.
            if (!_accountCommonServices.IsMultiSite())
            {
                var responseAccountByTrackData = _getAccountByTrackData.Handle(data1);
                if (responseAccountByTrackData.Success)
                {
                    // Only the first account of a successful lookup is used, and any others are
                    // ignored; its id becomes the first argument of the inner recharge call.
                    long accountId = responseAccountByTrackData.Values.FirstOrDefault().Id;
                    var responseRecharge = _recharge.Handle(accountId, data2);
                    AddResultElements(responseRecharge);
                }
                else
                {
                    // A failed lookup yields NoContent plus error "1" with the track data spliced
                    // into the text, and the recharge handler is never called.
                    _builder.AddHttpStatusCode(HttpStatusCode.NoContent);
                    _builder.AddMessageError("1", string.Format("data was not retrieved. TrackData {0} does not have an associated account.", data1));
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
