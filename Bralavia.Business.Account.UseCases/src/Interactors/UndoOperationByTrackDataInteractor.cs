/*
 * Undoes an operation on an account found by card track data. Handle turns away a multisite host;
 * otherwise it resolves the track data through the lookup handler. It then passes the first
 * account's id, with the undo input, to the id-based undo handler and hands that handler's result
 * to AddResultElements. The constructor stores, in an inherited field, a mapper that converts
 * UndoOperationOutDto into the track-data output type.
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
    public class UndoOperationByTrackDataInteractor : UseCaseByTrackDataInteractor<UndoOperationOutDto, UndoOperationByTrackDataOutDto>
                                               , IInteractorRequestHandler<string, UndoOperationInDto, UndoOperationByTrackDataOutDto>
    {
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IInteractorRequestHandler<string, GetAccountByTrackDataOutDto> _getAccountByTrackData;
        private readonly IInteractorRequestHandler<long, UndoOperationInDto, UndoOperationOutDto> _undoOperation;

        public UndoOperationByTrackDataInteractor(
            IInteractorRequestHandler<string, GetAccountByTrackDataOutDto> getAccountByTrackData
          , IInteractorRequestHandler<long, UndoOperationInDto, UndoOperationOutDto> undoOperation
          , IAccountCommonServices accountCommonServices
          )
        {
            _getAccountByTrackData = getAccountByTrackData ?? throw new ArgumentNullException("getAccountByTrackData");
            _undoOperation = undoOperation ?? throw new ArgumentNullException("undoOperation");
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException("accountCommonServices");
            // The mapper must be assigned here because the class declares no mapper field of its
            // own; the profile governs which undo output fields reach the track-data DTO.
            _mapper = new Mapper<UndoOperationOutDto, UndoOperationByTrackDataOutDto>(new UndoOperationByTrackDataOutDtoProfile());
        }

        public IRequestResult<UndoOperationByTrackDataOutDto> Handle(string data1, UndoOperationInDto data2)
        {
            // The check comes before the lookup, so a multisite host gets status 500 and error "3"
            // without any account being read.
            if (!_accountCommonServices.IsMultiSite())
            {
                var responseAccountByTrackData = _getAccountByTrackData.Handle(data1);
                if (responseAccountByTrackData.Success)
                {
                    // Only the first account of a successful lookup is used; its id is the first
                    // argument of the inner undo call.
                    long accountId = responseAccountByTrackData.Values.FirstOrDefault().Id;
                    var responseUndoOperation = _undoOperation.Handle(accountId, data2);
                    AddResultElements(responseUndoOperation);
                }
                else
                {
                    // A failed lookup gives NoContent and error "1"; for track data "ABC" the
                    // message names "ABC". The undo handler is not called in that case.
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
