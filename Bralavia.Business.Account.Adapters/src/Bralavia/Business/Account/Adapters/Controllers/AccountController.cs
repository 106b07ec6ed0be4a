/*
 * Exposes account operations (lookup, recharge, undo, validation, kiosk withdraw and deposit, and
 * play-session checks, closes and range queries) by forwarding each call to a use-case handler
 * injected through the constructor. Each public method takes its arguments, passes them unchanged
 * to exactly one handler's Handle method, and returns that handler's IRequestResult without
 * reading or changing it. The handlers are the only state, set once at construction and never
 * replaced, so every rule, failure case and result shape comes from the handlers and not from this
 * layer.
 */
using Bralavia.Business.Account.Interfaces;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Business.Account.Adapters.Controllers
{
    /// <summary>
    /// Holds no logic of its own, so adding an operation means adding a readonly field, a
    /// constructor parameter, its assignment and a one-line forwarding method together.
    /// </summary>
    public class AccountController : IAccountController
    {
        /// <summary>
        /// Handlers typed with two arguments take a single input, here an account id, and produce
        /// the output DTO.
        /// </summary>
        private readonly IInteractorRequestHandler<long, GetAccountByIdOutDto> _getAccountById;
        /// <summary>
        /// The string-keyed counterpart of the id lookup, taking track data instead of an account
        /// id as its single input.
        /// </summary>
        private readonly IInteractorRequestHandler<string, GetAccountByTrackDataOutDto> _getAccountByTrackData;
        /// <summary>
        /// Handlers typed with three arguments take a key plus a body DTO, so Handle is called with
        /// two arguments, such as an account id and the recharge data.
        /// </summary>
        private readonly IInteractorRequestHandler<long, RechargeInDto, RechargeOutDto> _rechargeAccountBalance;
        /// <summary>
        /// Shares the RechargeInDto body with the id-keyed recharge handler but is keyed by track
        /// data and returns its own output type.
        /// </summary>
        private readonly IInteractorRequestHandler<string, RechargeInDto, RechargeByTrackDataOutDto> _rechargeAccountBalanceByTrackData;
        private readonly IInteractorRequestHandler<long, UndoOperationInDto, UndoOperationOutDto> _undoOperation;
        private readonly IInteractorRequestHandler<string, UndoOperationInDto, UndoOperationByTrackDataOutDto> _undoOperationByTrackData;
        /// <summary>
        /// From here on each handler takes one request DTO that carries all its inputs, with no
        /// separate key argument.
        /// </summary>
        private readonly IInteractorRequestHandler<ValidateAccountInDto, ValidateAccountOutDto> _accountValidation;
        private readonly IInteractorRequestHandler<WithDrawByKioskInDto, WithDrawByKioskOutDto> _withdrawByKiosk;
        private readonly IInteractorRequestHandler<PartialWithDrawByKioskInDto, PartialWithDrawByKioskOutDto> _partialWithdrawByKiosk;
        private readonly IInteractorRequestHandler<DepositByKioskInDto, DepositByKioskOutDto> _depositByKiosk;
        /// <summary>
        /// The play-session handlers come in internal and external variants whose difference lies
        /// entirely in their DTOs and handler implementations.
        /// </summary>
        private readonly IInteractorRequestHandler<CheckOpenedPlaySessionInternalInDto, CheckOpenedPlaySessionInternalOutDto> _checkOpenedPlaySessionInternal;
        private readonly IInteractorRequestHandler<CheckOpenedPlaySessionExternalInDto, CheckOpenedPlaySessionExternalOutDto> _checkOpenedPlaySessionExternal;
        private readonly IInteractorRequestHandler<CloseCurrentPlaySessionByPlaySessionIdInDto, CloseCurrentPlaySessionByPlaySessionIdOutDto> _closeCurrentPlaySessionByPlaySessionId;
        private readonly IInteractorRequestHandler<CloseCurrentPlaySessionByAccountIdInternalInDto, CloseCurrentPlaySessionByAccountIdInternalOutDto> _closeCurrentPlaySessionByAccountIdInternal;
        private readonly IInteractorRequestHandler<CloseCurrentPlaySessionByAccountIdExternalInDto, CloseCurrentPlaySessionByAccountIdExternalOutDto> _closeCurrentPlaySessionByAccountIdExternal;
        private readonly IInteractorRequestHandler<GetPlaySessionsByRangeInDto, GetPlaySessionsByRangeOutDto> _getPlaySessionsByRange;

        /// <summary>
        /// Every parameter has a distinct generic type, so passing handlers in the wrong order
        /// fails to compile rather than silently wiring one operation to another.
        /// </summary>
        public AccountController(IInteractorRequestHandler<long, GetAccountByIdOutDto> getAccountById,
            IInteractorRequestHandler<string, GetAccountByTrackDataOutDto> getAccountByTrackData,
            IInteractorRequestHandler<long, RechargeInDto, RechargeOutDto> rechargeAccountBalance,
            IInteractorRequestHandler<string, RechargeInDto, RechargeByTrackDataOutDto> rechargeAccountBalanceByTrackData,
            IInteractorRequestHandler<long, UndoOperationInDto, UndoOperationOutDto> undoOperation,
            IInteractorRequestHandler<string, UndoOperationInDto, UndoOperationByTrackDataOutDto> undoOperationByTrackData,
            IInteractorRequestHandler<ValidateAccountInDto, ValidateAccountOutDto> accountValidation,
            IInteractorRequestHandler<WithDrawByKioskInDto, WithDrawByKioskOutDto> withdrawByKiosk,
            IInteractorRequestHandler<PartialWithDrawByKioskInDto, PartialWithDrawByKioskOutDto> partialWithdrawByKiosk,
            IInteractorRequestHandler<DepositByKioskInDto, DepositByKioskOutDto> depositByKiosk,
            IInteractorRequestHandler<CheckOpenedPlaySessionInternalInDto, CheckOpenedPlaySessionInternalOutDto> checkOpenedPlaySessionInternal,
            IInteractorRequestHandler<CheckOpenedPlaySessionExternalInDto, CheckOpenedPlaySessionExternalOutDto> checkOpenedPlaySessionExternal,
            IInteractorRequestHandler<CloseCurrentPlaySessionByPlaySessionIdInDto, CloseCurrentPlaySessionByPlaySessionIdOutDto> closeCurrentPlaySessionByPlaySessionId,
            IInteractorRequestHandler<CloseCurrentPlaySessionByAccountIdInternalInDto, CloseCurrentPlaySessionByAccountIdInternalOutDto> closeCurrentPlaySessionByAccountIdInternal,
            IInteractorRequestHandler<CloseCurrentPlaySessionByAccountIdExternalInDto, CloseCurrentPlaySessionByAccountIdExternalOutDto> closeCurrentPlaySessionByAccountIdExternal,
            IInteractorRequestHandler<GetPlaySessionsByRangeInDto, GetPlaySessionsByRangeOutDto> getPlaySessionsByRange)
        {
            // Fields are readonly, so these assignments are the only point where the handlers are
            // set; the references are stored exactly as received.
            _getAccountById = getAccountById;
            _getAccountByTrackData = getAccountByTrackData;
            _rechargeAccountBalance = rechargeAccountBalance;
            _rechargeAccountBalanceByTrackData = rechargeAccountBalanceByTrackData;
            _undoOperation = undoOperation;
            _undoOperationByTrackData = undoOperationByTrackData;
            _accountValidation = accountValidation;
            _withdrawByKiosk = withdrawByKiosk;
            _partialWithdrawByKiosk = partialWithdrawByKiosk;
            _depositByKiosk = depositByKiosk;
            _checkOpenedPlaySessionInternal = checkOpenedPlaySessionInternal;
            _checkOpenedPlaySessionExternal = checkOpenedPlaySessionExternal;
            _closeCurrentPlaySessionByPlaySessionId = closeCurrentPlaySessionByPlaySessionId;
            _closeCurrentPlaySessionByAccountIdInternal = closeCurrentPlaySessionByAccountIdInternal;
            _closeCurrentPlaySessionByAccountIdExternal = closeCurrentPlaySessionByAccountIdExternal;
            _getPlaySessionsByRange = getPlaySessionsByRange;
        }
        /// <summary>
        /// Forwards the account id to the lookup handler and returns its result as is, including
        /// any error state it reports.
        /// </summary>
        public IRequestResult<GetAccountByIdOutDto> GetAccountById(long accountId)
        {
            return _getAccountById.Handle(accountId);
        }

        /// <summary>
        /// The track data string is passed through untouched; any parsing or matching of it is left
        /// to the handler.
        /// </summary>
        public IRequestResult<GetAccountByTrackDataOutDto> GetAccountByTrackData(string trackData)
        {
            return _getAccountByTrackData.Handle(trackData);
        }

        /// <summary>
        /// Passes the id and recharge body as separate arguments, matching the three-argument
        /// handler shape.
        /// </summary>
        public IRequestResult<RechargeOutDto> RechargeAccountBalance(long accountId, RechargeInDto data)
        {
            return _rechargeAccountBalance.Handle(accountId, data);
        }

        /// <summary>
        /// Same body type as the id-based recharge, but the handler resolves the account from track
        /// data and returns a distinct output type.
        /// </summary>
        public IRequestResult<RechargeByTrackDataOutDto> RechargeAccountBalanceByTrackData(string trackData, RechargeInDto data)
        {
            return _rechargeAccountBalanceByTrackData.Handle(trackData, data);
        }

        /// <summary>
        /// Both the account id and the undo request go to the handler, which alone decides which
        /// operation counts as last.
        /// </summary>
        public IRequestResult<UndoOperationOutDto> UndoLastOperation(long accountId, UndoOperationInDto data)
        {
            return _undoOperation.Handle(accountId, data);
        }

        /// <summary>
        /// Track-data variant of the undo; it reuses UndoOperationInDto but returns
        /// UndoOperationByTrackDataOutDto.
        /// </summary>
        public IRequestResult<UndoOperationByTrackDataOutDto> UndoLastOperationByTrackData(string trackData, UndoOperationInDto data)
        {
            return _undoOperationByTrackData.Handle(trackData, data);
        }

        /// <summary>
        /// The whole validation request goes to the handler in one DTO, and its outcome is returned
        /// unchanged.
        /// </summary>
        public IRequestResult<ValidateAccountOutDto> ValidateAccount(ValidateAccountInDto data)
        {
            return _accountValidation.Handle(data);
        }

        /// <summary>
        /// Kiosk withdrawals and their partial variant use separate handlers and DTOs, so changes
        /// to one do not affect the other.
        /// </summary>
        public IRequestResult<WithDrawByKioskOutDto> WithdrawByKiosk(WithDrawByKioskInDto data)
        {
            return _withdrawByKiosk.Handle(data);
        }

        public IRequestResult<PartialWithDrawByKioskOutDto> PartialWithdrawByKiosk(PartialWithDrawByKioskInDto data)
        {
            return _partialWithdrawByKiosk.Handle(data);
        }

        /// <summary>
        /// Deposits follow the same single-DTO forwarding as the kiosk withdrawals.
        /// </summary>
        public IRequestResult<DepositByKioskOutDto> DepositByKiosk(DepositByKioskInDto data)
        {
            return _depositByKiosk.Handle(data);
        }

        /// <summary>
        /// Returns the internal check handler's result directly; the controller does not inspect
        /// whether a session was found.
        /// </summary>
        public IRequestResult<CheckOpenedPlaySessionInternalOutDto> CheckOpenedPlaySessionInternal(CheckOpenedPlaySessionInternalInDto data)
        {
            return _checkOpenedPlaySessionInternal.Handle(data);
        }

        public IRequestResult<CheckOpenedPlaySessionExternalOutDto> CheckOpenedPlaySessionExternal(CheckOpenedPlaySessionExternalInDto data)
        {
            return _checkOpenedPlaySessionExternal.Handle(data);
        }

        /// <summary>
        /// Closing by play-session id needs no account key; every identifying value travels inside
        /// the request DTO.
        /// </summary>
        public IRequestResult<CloseCurrentPlaySessionByPlaySessionIdOutDto> CloseCurrentPlaySessionByPlaySessionId(CloseCurrentPlaySessionByPlaySessionIdInDto data)
        {
            return _closeCurrentPlaySessionByPlaySessionId.Handle(data);
        }

        /// <summary>
        /// Internal and external close-by-account requests go to separate handlers even though both
        /// identify the session by account.
        /// </summary>
        public IRequestResult<CloseCurrentPlaySessionByAccountIdInternalOutDto> CloseCurrentPlaySessionByAccountIdInternal(CloseCurrentPlaySessionByAccountIdInternalInDto data)
        {
            return _closeCurrentPlaySessionByAccountIdInternal.Handle(data);
        }

        public IRequestResult<CloseCurrentPlaySessionByAccountIdExternalOutDto> CloseCurrentPlaySessionByAccountIdExternal(CloseCurrentPlaySessionByAccountIdExternalInDto data)
        {
            return _closeCurrentPlaySessionByAccountIdExternal.Handle(data);
        }

        /// <summary>
        /// Any range bounds live inside the request DTO, so checking and applying them is entirely
        /// up to the handler.
        /// </summary>
        public IRequestResult<GetPlaySessionsByRangeOutDto> GetPlaySessionsByRange(GetPlaySessionsByRangeInDto data)
        {
            return _getPlaySessionsByRange.Handle(data);
        }
    }
}
