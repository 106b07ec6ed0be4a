/*
 * Declares the account operations that the interactors rely on, on top of ICommonServices and
 * IRepository. Most members share one shape: a bool for success, with data, messages or error
 * values handed back through out parameters. The interactors read those out parameters only after
 * checking the bool. The interface also exposes a settable CashierSessionInfo property next to
 * FillCashierSessionInfo.
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Business.Common.Domain.Entities;
using Bralavia.Business.Common.Domain.Enums;
using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Core.Adapters.Interfaces;

namespace Bralavia.Business.Account.UseCases.Interfaces
{
    public interface IAccountCommonServices : ICommonServices, IRepository
    {
        /// <summary>
        /// Returns a bool and yields the matched operation, a currency ISO type, an amount and an
        /// UndoError through out parameters. GetErrorMessage takes that same UndoError type and
        /// returns a string for it.
        /// </summary>
        bool GetLastReversibleOperation(OperationCode CodeOperation, Domain.Entities.Account account, long CashierSessionId, out AccountOperationsOperation AccountOperation,  out CurrencyIsoType IsoType, out decimal IsoAmount, out UndoError Error);

        string GetErrorMessage(UndoError Error);
        
        Business.Common.Domain.Entities.CashierSessionInfo GetSystemCashierSessionInfo(UserType UserType);

        /// <summary>
        /// UndoOperationInteractor calls this one-argument form with STR_ resource keys, one per
        /// group of undoable operation codes.
        /// </summary>
        string GetResourceString(string resourceId);

        string GetResourceString(string resourceId, string list);

        long GetAccountIdByTrackData(string trackData);
        /// <summary>
        /// RechargeInteractor passes the Recharge entity's fields in exactly this order. It maps
        /// OutputParams into its result only when the call returns true and otherwise reports error
        /// "1".
        /// </summary>
        bool DB_CardCreditAdd(Domain.Entities.Account Account,
                               Currency RedeemableAmountToAdd,
                               long PromotionId,
                               Currency NotRedeemableAmount,
                               Currency NotRedeemableWonLock,
                               Currency SpentUsed,
                               CurrencyExchangeResult ExchangeResult,
                               ParticipateInCashDeskDraw ParticipateInCashDraw,
                               OperationCode OpCode,
                               long OperationId,
                               Common.Domain.Entities.CashierSessionInfo CashierSessionInformation,
                               JunketsBusinessLogic JunketInfo,
                               out RechargeOutputParameters OutputParams);

        bool EmailValidation(long AccountId, string Email);
        /// <summary>
        /// WithDrawByKioskInteractor treats the bool as the outcome. It maps the response on true;
        /// on false it adds the code and message as an extra error when either of them is
        /// non-empty.
        /// </summary>
        bool WithDrawByKiosk(WithDrawByKioskRequest request, out WithDrawByKioskResponse response, out string message, out string code); 
       bool PartialWithDrawByKiosk(PartialWithDrawByKioskRequest request, out PartialWithDrawByKioskResponse response, out string message, out string code);
        bool DepositByKiosk(DepositByKioskRequest request,  out DepositByKioskResponse response, out string message, out string code);
       bool CheckOpenedPlaySessionInternal(CheckOpenedPlaySessionInternalRequest checkOpenedPlaySessionsInternalRequest, out CheckOpenedPlaySessionInternalResponse result);
       bool CheckOpenedPlaySessionExternal(CheckOpenedPlaySessionExternalRequest checkOpenedPlaySessionsExternalRequest, out CheckOpenedPlaySessionExternalResponse result);
       bool CloseCurrentPlaySessionByPlaySessionId(CloseCurrentPlaySessionByPlaySessionIdRequest closeCurrentPlaySessionByPlaySessionIdRequest, out CloseCurrentPlaySessionByPlaySessionIdResponse result);
       bool CloseCurrentPlaySessionByAccountIdInternal(CloseCurrentPlaySessionByAccountIdInternalRequest closeCurrentPlaySessionByAccountIdInternalRequest, out CloseCurrentPlaySessionByAccountIdInternalResponse result);
       bool CloseCurrentPlaySessionByAccountIdExternal(CloseCurrentPlaySessionByAccountIdExternalRequest closeCurrentPlaySessionByAccountIdExternalRequest, out CloseCurrentPlaySessionByAccountIdExternalResponse result);
        bool GetPlaySessionsByRange(GetPlaySessionsByRangeRequest getPlaySessionsByRangeRequest, out GetPlaySessionsByRangeResponse result);
        Business.Common.Domain.Entities.CashierSessionInfo CashierSessionInfo { get; set; }
        void FillCashierSessionInfo();
        }
    }
