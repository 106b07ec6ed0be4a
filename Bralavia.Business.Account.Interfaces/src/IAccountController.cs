/*
 * Defines the account jobs of one site: reading an account by id or track data, recharging,
 * undoing the last operation, validating by e-mail, kiosk withdrawals and deposits, and checking,
 * closing and listing play sessions. Every method answers with an IRequestResult carrying values,
 * messages, errors and an HTTP status.
 */
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Business.Account.Interfaces
{
    /// <summary>
    /// The account and play-session jobs of a single site.
    /// </summary>
    public interface IAccountController
    {
        IRequestResult<GetAccountByIdOutDto> GetAccountById(long accountId);
        /// <summary>
        /// Each by-track-data method returns a type derived from its by-id twin, so
        /// UseCaseByTrackDataInteractor can map the by-id result's values into it and copy its
        /// messages, errors and status.
        /// </summary>
        IRequestResult<GetAccountByTrackDataOutDto> GetAccountByTrackData(string trackData);
        IRequestResult<RechargeOutDto> RechargeAccountBalance(long accountId, RechargeInDto data);
        IRequestResult<RechargeByTrackDataOutDto> RechargeAccountBalanceByTrackData(string trackData, RechargeInDto data);
        IRequestResult<UndoOperationOutDto> UndoLastOperation(long accountId, UndoOperationInDto data);
        IRequestResult<UndoOperationByTrackDataOutDto> UndoLastOperationByTrackData(string trackData, UndoOperationInDto data);
        /// <summary>
        /// This method alone has no counterpart in IMultiSiteAccountController.
        /// </summary>
        IRequestResult<ValidateAccountOutDto> ValidateAccount(ValidateAccountInDto data);
        IRequestResult<WithDrawByKioskOutDto> WithdrawByKiosk(WithDrawByKioskInDto data);
        IRequestResult<PartialWithDrawByKioskOutDto> PartialWithdrawByKiosk(PartialWithDrawByKioskInDto data);
        IRequestResult<DepositByKioskOutDto> DepositByKiosk(DepositByKioskInDto data);
        IRequestResult<CheckOpenedPlaySessionInternalOutDto> CheckOpenedPlaySessionInternal(CheckOpenedPlaySessionInternalInDto data);
        IRequestResult<CheckOpenedPlaySessionExternalOutDto> CheckOpenedPlaySessionExternal(CheckOpenedPlaySessionExternalInDto data);
        IRequestResult<CloseCurrentPlaySessionByPlaySessionIdOutDto> CloseCurrentPlaySessionByPlaySessionId(CloseCurrentPlaySessionByPlaySessionIdInDto data);
        IRequestResult<CloseCurrentPlaySessionByAccountIdInternalOutDto> CloseCurrentPlaySessionByAccountIdInternal(CloseCurrentPlaySessionByAccountIdInternalInDto data);
        IRequestResult<CloseCurrentPlaySessionByAccountIdExternalOutDto> CloseCurrentPlaySessionByAccountIdExternal(CloseCurrentPlaySessionByAccountIdExternalInDto data);
        /// <summary>
        /// Values is a collection, so one result can carry an entry per session in the range.
        /// </summary>
        IRequestResult<GetPlaySessionsByRangeOutDto> GetPlaySessionsByRange(GetPlaySessionsByRangeInDto data);
    }
}
