/*
 * Routes each multi-site account and play-session request to its own injected interactor handler
 * and returns that handler's result unchanged. Every public method takes the same WebRequestInDto
 * and passes it to exactly one readonly field set in the constructor. The controller therefore
 * holds no other state, and no call depends on another having run first. Validation, error
 * reporting and any side effects all happen inside the handlers, never in this class.
 */
using Bralavia.Business.Account.Interfaces;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Common.Interfaces.Dtos;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Business.Account.Adapters.Controllers.MultiSite
{
    /// <summary>
    /// Implements IMultiSiteAccountController as pure delegation: one handler per operation, one
    /// operation per method.
    /// </summary>
    public class MultiSiteAccountController : IMultiSiteAccountController
    {
        /// <summary>
        /// All fields take WebRequestInDto as input and differ only in the output DTO type
        /// argument, so the compiler rejects passing a handler to the wrong constructor parameter
        /// and a container can resolve each one by its closed generic type.
        /// </summary>
        private readonly IInteractorRequestHandler<WebRequestInDto, GetAccountByIdOutDto> _multiSiteGetAccountById;
        private readonly IInteractorRequestHandler<WebRequestInDto, GetAccountByTrackDataOutDto> _multiSiteGetAccountByTrackData;
        private readonly IInteractorRequestHandler<WebRequestInDto, RechargeOutDto> _multiSiteRechargeAccountBalance;
        private readonly IInteractorRequestHandler<WebRequestInDto, RechargeByTrackDataOutDto> _multiSiteRechargeAccountBalanceByTrackData;
        private readonly IInteractorRequestHandler<WebRequestInDto, UndoOperationOutDto> _multiSiteUndoOperation;
        private readonly IInteractorRequestHandler<WebRequestInDto, UndoOperationByTrackDataOutDto> _multiSiteUndoOperationByTrackData;
        private readonly IInteractorRequestHandler<WebRequestInDto, WithDrawByKioskOutDto> _multiSiteWithDrawByKiosk;
        private readonly IInteractorRequestHandler<WebRequestInDto, PartialWithDrawByKioskOutDto> _multiSitePartialWithDrawByKiosk;
        private readonly IInteractorRequestHandler<WebRequestInDto, DepositByKioskOutDto> _multiSiteDepositByKiosk;
        /// <summary>
        /// The Internal and External variants use separate handlers with separate output types, so
        /// they can behave differently even though they receive identical input.
        /// </summary>
        private readonly IInteractorRequestHandler<WebRequestInDto, CheckOpenedPlaySessionInternalOutDto> _multiSiteCheckOpenedPlaySessionInternal;
        private readonly IInteractorRequestHandler<WebRequestInDto, CheckOpenedPlaySessionExternalOutDto> _multiSiteCheckOpenedPlaySessionExternal;
        private readonly IInteractorRequestHandler<WebRequestInDto, CloseCurrentPlaySessionByPlaySessionIdOutDto> _multiSiteCloseCurrentPlaySessionByPlaySessionId;
        private readonly IInteractorRequestHandler<WebRequestInDto, CloseCurrentPlaySessionByAccountIdInternalOutDto> _multiSiteCloseCurrentPlaySessionByAccountIdInternal;
        private readonly IInteractorRequestHandler<WebRequestInDto, CloseCurrentPlaySessionByAccountIdExternalOutDto> _multiSiteCloseCurrentPlaySessionByAccountIdExternal;
        private readonly IInteractorRequestHandler<WebRequestInDto, GetPlaySessionsByRangeOutDto> _multiSiteGetPlaySessionsByRange;

        /// <summary>
        /// Arguments are stored without null checks. A null handler is accepted here and only
        /// surfaces as a NullReferenceException when its matching method is first called.
        /// </summary>
        public MultiSiteAccountController(
            IInteractorRequestHandler<WebRequestInDto, GetAccountByIdOutDto> multiSiteGetAccountById,
            IInteractorRequestHandler<WebRequestInDto, GetAccountByTrackDataOutDto> multiSiteGetAccountByTrackData,
            IInteractorRequestHandler<WebRequestInDto, RechargeOutDto> multiSiteRechargeAccountBalance,
            IInteractorRequestHandler<WebRequestInDto, RechargeByTrackDataOutDto> multiSiteRechargeAccountBalanceByTrackData,
            IInteractorRequestHandler<WebRequestInDto, UndoOperationOutDto> multiSiteUndoOperation,
            IInteractorRequestHandler<WebRequestInDto, UndoOperationByTrackDataOutDto> multiSiteUndoOperationByTrackData,
            IInteractorRequestHandler<WebRequestInDto, WithDrawByKioskOutDto> multiSiteWithDrawByKiosk,
            IInteractorRequestHandler<WebRequestInDto, PartialWithDrawByKioskOutDto> multiSitePartialWithDrawByKiosk,
            IInteractorRequestHandler<WebRequestInDto, DepositByKioskOutDto> multiSiteDepositByKiosk,
            IInteractorRequestHandler<WebRequestInDto, CheckOpenedPlaySessionInternalOutDto> multiSiteCheckOpenedPlaySessionInternal,
            IInteractorRequestHandler<WebRequestInDto, CheckOpenedPlaySessionExternalOutDto> multiSiteCheckOpenedPlaySessionExternal,
            IInteractorRequestHandler<WebRequestInDto, CloseCurrentPlaySessionByPlaySessionIdOutDto> multiSiteCloseCurrentPlaySessionByPlaySessionId,
            IInteractorRequestHandler<WebRequestInDto, CloseCurrentPlaySessionByAccountIdInternalOutDto> multiSiteCloseCurrentPlaySessionByAccountIdInternal,
            IInteractorRequestHandler<WebRequestInDto, CloseCurrentPlaySessionByAccountIdExternalOutDto> multiSiteCloseCurrentPlaySessionByAccountIdExternal,
            IInteractorRequestHandler<WebRequestInDto, GetPlaySessionsByRangeOutDto> multiSiteGetPlaySessionsByRange
        )
        {
            // Each field is assigned once here, and because the fields are readonly the
            // method-to-handler mapping stays fixed for the instance's lifetime.
            _multiSiteGetAccountById = multiSiteGetAccountById;
            _multiSiteGetAccountByTrackData = multiSiteGetAccountByTrackData;
            _multiSiteRechargeAccountBalance = multiSiteRechargeAccountBalance;
            _multiSiteRechargeAccountBalanceByTrackData = multiSiteRechargeAccountBalanceByTrackData;
            _multiSiteUndoOperation = multiSiteUndoOperation;
            _multiSiteUndoOperationByTrackData = multiSiteUndoOperationByTrackData;
            _multiSiteWithDrawByKiosk = multiSiteWithDrawByKiosk;
            _multiSitePartialWithDrawByKiosk = multiSitePartialWithDrawByKiosk;
            _multiSiteDepositByKiosk = multiSiteDepositByKiosk;
            _multiSiteCheckOpenedPlaySessionInternal = multiSiteCheckOpenedPlaySessionInternal;
            _multiSiteCheckOpenedPlaySessionExternal = multiSiteCheckOpenedPlaySessionExternal;
            _multiSiteCloseCurrentPlaySessionByPlaySessionId = multiSiteCloseCurrentPlaySessionByPlaySessionId;
            _multiSiteCloseCurrentPlaySessionByAccountIdInternal = multiSiteCloseCurrentPlaySessionByAccountIdInternal;
            _multiSiteCloseCurrentPlaySessionByAccountIdExternal = multiSiteCloseCurrentPlaySessionByAccountIdExternal;
            _multiSiteGetPlaySessionsByRange = multiSiteGetPlaySessionsByRange;
        }
        /// <summary>
        /// The request object is passed through untouched, and the IRequestResult comes straight
        /// from the handler, so any success or failure state it carries is decided there.
        /// </summary>
        public IRequestResult<GetAccountByIdOutDto> GetAccountById(WebRequestInDto data)
        {
            return _multiSiteGetAccountById.Handle(data);
        }
        /// <summary>
        /// Track-data lookups go to a different handler than id lookups; which account the data
        /// identifies is resolved entirely by that handler.
        /// </summary>
        public IRequestResult<GetAccountByTrackDataOutDto> GetAccountByTrackData(WebRequestInDto data)
        {
            return _multiSiteGetAccountByTrackData.Handle(data);
        }
        /// <summary>
        /// The recharge amount and target account are read from data by the handler; nothing is
        /// checked or changed on the way through.
        /// </summary>
        public IRequestResult<RechargeOutDto> RechargeAccountBalance(WebRequestInDto data)
        {
            return _multiSiteRechargeAccountBalance.Handle(data);
        }
        /// <summary>
        /// Kept separate from RechargeAccountBalance so the track-data path can return its own
        /// RechargeByTrackDataOutDto shape.
        /// </summary>
        public IRequestResult<RechargeByTrackDataOutDto> RechargeAccountBalanceByTrackData(WebRequestInDto data)
        {
            return _multiSiteRechargeAccountBalanceByTrackData.Handle(data);
        }
        /// <summary>
        /// Maps to _multiSiteUndoOperation. Which operation gets undone is determined by that
        /// handler, not by anything in this method.
        /// </summary>
        public IRequestResult<UndoOperationOutDto> UndoLastOperation(WebRequestInDto data)
        {
            return _multiSiteUndoOperation.Handle(data);
        }
        /// <summary>
        /// The track-data counterpart of UndoLastOperation, using its own handler and output type.
        /// </summary>
        public IRequestResult<UndoOperationByTrackDataOutDto> UndoLastOperationByTrackData(WebRequestInDto data)
        {
            return _multiSiteUndoOperationByTrackData.Handle(data);
        }
        /// <summary>
        /// Full and partial kiosk withdrawals go to two distinct handlers, so each can apply its
        /// own amount rules.
        /// </summary>
        public IRequestResult<WithDrawByKioskOutDto> WithdrawByKiosk(WebRequestInDto data)
        {
            return _multiSiteWithDrawByKiosk.Handle(data);
        }
        /// <summary>
        /// Any partial amount travels inside data and is interpreted only by the partial-withdraw
        /// handler.
        /// </summary>
        public IRequestResult<PartialWithDrawByKioskOutDto> PartialWithdrawByKiosk(WebRequestInDto data)
        {
            return _multiSitePartialWithDrawByKiosk.Handle(data);
        }
        /// <summary>
        /// The kiosk deposit handler receives the same request shape as the withdraw handlers but
        /// returns DepositByKioskOutDto.
        /// </summary>
        public IRequestResult<DepositByKioskOutDto> DepositByKiosk(WebRequestInDto data)
        {
            return _multiSiteDepositByKiosk.Handle(data);
        }
        /// <summary>
        /// This is the internal check for an open play session. Whether it reports one as open is
        /// decided by the handler.
        /// </summary>
        public IRequestResult<CheckOpenedPlaySessionInternalOutDto> CheckOpenedPlaySessionInternal(WebRequestInDto data)
        {
            return _multiSiteCheckOpenedPlaySessionInternal.Handle(data);
        }
        /// <summary>
        /// The external counterpart of the check above, which calls a different handler.
        /// </summary>
        public IRequestResult<CheckOpenedPlaySessionExternalOutDto> CheckOpenedPlaySessionExternal(WebRequestInDto data)
        {
            return _multiSiteCheckOpenedPlaySessionExternal.Handle(data);
        }
        /// <summary>
        /// Closes by play-session id, unlike the two methods below, which close by account id.
        /// </summary>
        public IRequestResult<CloseCurrentPlaySessionByPlaySessionIdOutDto> CloseCurrentPlaySessionByPlaySessionId(WebRequestInDto data)
        {
            return _multiSiteCloseCurrentPlaySessionByPlaySessionId.Handle(data);
        }
        /// <summary>
        /// The internal and external close-by-account paths are kept apart the same way as the
        /// check methods above.
        /// </summary>
        public IRequestResult<CloseCurrentPlaySessionByAccountIdInternalOutDto> CloseCurrentPlaySessionByAccountIdInternal(WebRequestInDto data)
        {
            return _multiSiteCloseCurrentPlaySessionByAccountIdInternal.Handle(data);
        }
        /// <summary>
        /// Returns the external handler's result as-is, whatever close outcome it reports.
        /// </summary>
        public IRequestResult<CloseCurrentPlaySessionByAccountIdExternalOutDto> CloseCurrentPlaySessionByAccountIdExternal(WebRequestInDto data)
        {
            return _multiSiteCloseCurrentPlaySessionByAccountIdExternal.Handle(data);
        }
        /// <summary>
        /// Range bounds are carried in data and are not validated here, so an empty or reversed
        /// range is left for the handler to deal with.
        /// </summary>
        public IRequestResult<GetPlaySessionsByRangeOutDto> GetPlaySessionsByRange(WebRequestInDto data)
        {
            return _multiSiteGetPlaySessionsByRange.Handle(data);
        }
    }
}
