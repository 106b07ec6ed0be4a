/*
 * Defines the multisite form of IAccountController: each method takes a WebRequestInDto whose
 * SiteId picks the target site and whose Arguments hold the JSON text of the single-site call's
 * arguments, and answers with the same result type. Every single-site method except
 * ValidateAccount appears here.
 */
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Common.Interfaces.Dtos;
using Bralavia.Core.UseCases.Interfaces;

namespace Bralavia.Business.Account.Interfaces
{
    /// <summary>
    /// The account jobs on a multisite center: each request goes to the site that owns the account.
    /// </summary>
    public interface IMultiSiteAccountController
    {
        /// <summary>
        /// Here Arguments holds only the account id, the single parameter of the single-site
        /// method.
        /// </summary>
        IRequestResult<GetAccountByIdOutDto> GetAccountById(WebRequestInDto data);
        IRequestResult<GetAccountByTrackDataOutDto> GetAccountByTrackData(WebRequestInDto data);
        /// <summary>
        /// The single-site method takes an account id and a RechargeInDto, so Arguments must carry
        /// both.
        /// </summary>
        IRequestResult<RechargeOutDto> RechargeAccountBalance(WebRequestInDto data);
        IRequestResult<RechargeByTrackDataOutDto> RechargeAccountBalanceByTrackData(WebRequestInDto data);
        IRequestResult<UndoOperationOutDto> UndoLastOperation(WebRequestInDto data);
        IRequestResult<UndoOperationByTrackDataOutDto> UndoLastOperationByTrackData(WebRequestInDto data);
        IRequestResult<WithDrawByKioskOutDto> WithdrawByKiosk(WebRequestInDto data);
        IRequestResult<PartialWithDrawByKioskOutDto> PartialWithdrawByKiosk(WebRequestInDto data);
        IRequestResult<DepositByKioskOutDto> DepositByKiosk(WebRequestInDto data);
        IRequestResult<CheckOpenedPlaySessionInternalOutDto> CheckOpenedPlaySessionInternal(WebRequestInDto data);
        IRequestResult<CheckOpenedPlaySessionExternalOutDto> CheckOpenedPlaySessionExternal(WebRequestInDto data);
        IRequestResult<CloseCurrentPlaySessionByPlaySessionIdOutDto> CloseCurrentPlaySessionByPlaySessionId(WebRequestInDto data);
        IRequestResult<CloseCurrentPlaySessionByAccountIdInternalOutDto> CloseCurrentPlaySessionByAccountIdInternal(WebRequestInDto data);
        IRequestResult<CloseCurrentPlaySessionByAccountIdExternalOutDto> CloseCurrentPlaySessionByAccountIdExternal(WebRequestInDto data);
        /// <summary>
        /// Arguments carries the fields of GetPlaySessionsByRangeInDto: terminal, start and end
        /// dates and account type.
        /// </summary>
        IRequestResult<GetPlaySessionsByRangeOutDto> GetPlaySessionsByRange(WebRequestInDto data);
    }
}
