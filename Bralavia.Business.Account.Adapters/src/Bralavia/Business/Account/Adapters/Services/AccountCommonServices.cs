/*
 * The shared services object behind the account interactors; one instance is handed to all of a
 * controller's interactors. Feature flags are read from general params on each call, with false
 * when a parameter is missing. Writes run in a DB_TRX and commit only after the library call
 * succeeds. The three kiosk operations each build a fresh kiosk manager and run through CallKiosk,
 * which unpacks the kiosk's ServiceResponse. The CashierSessionInfo property is state that
 * FillCashierSessionInfo sets and that every holder of the instance can read.
 */
using System;
using System.Net;
using Bralavia.Business.Account.Adapters.Mappers;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Common.Adapters.Mappers;
using Bralavia.Business.Common.Domain.Enums;
using Bralavia.Core.Adapters.DataAccess;
using Bralavia.Core.Interfaces;
using Bralavia.Database;
using Bralavia.Enums;
using ExternalKiosk.Business;
using ExternalKiosk.Classes.Request;
using ExternalKiosk.Classes.Response;
using WELVOLIA.Common;
using CashierSessionInfo = Bralavia.Business.Common.Domain.Entities.CashierSessionInfo;
using Currency = Bralavia.Business.Common.Domain.Entities.Currency;
using CurrencyExchangeResult = Bralavia.Business.Account.Domain.Entities.CurrencyExchangeResult;
using JunketsBusinessLogic = Bralavia.Business.Account.Domain.Entities.JunketsBusinessLogic;
using RechargeOutputParameters = Bralavia.Business.Account.Domain.Entities.RechargeOutputParameters;

namespace Bralavia.Business.Account.Adapters.Services
{
    /// <summary>
    /// The account module's services over the legacy library and the external kiosk logic. The
    /// undo members live in AccountCommonServices.Undo.cs, the play-session members in
    /// AccountCommonServices.PlaySessions.cs.
    /// </summary>
    public partial class AccountCommonServices : Repository, IAccountCommonServices
    {
        /// <summary>
        /// Created once per instance and reused by every call.
        /// </summary>
        private readonly CurrencyMapper _currencyMapper;
        private readonly CashierSessionInfoMapper _cashierSessionInfoMapper;
        private readonly RechargeParametersMapper _rechargeParametersMapper;

        public AccountCommonServices(IWgdbConnectionAdapter connection) : base(connection)
        {
            _currencyMapper = new CurrencyMapper();
            _cashierSessionInfoMapper = new CashierSessionInfoMapper();
            _rechargeParametersMapper = new RechargeParametersMapper();
        }

        /// <summary>
        /// Overwritten by FillCashierSessionInfo, and null after it when no system session could be
        /// had.
        /// </summary>
        public CashierSessionInfo CashierSessionInfo { get; set; }

        /// <summary>
        /// Read from the library on each access rather than stored.
        /// </summary>
        public string NationalCurrency => CurrencyExchange.GetNationalCurrency();

        public bool IsMultiSite()
        {
            // True when the MultiSite/IsCenter parameter says this host is the center.
            return GeneralParam.GetBoolean("MultiSite", "IsCenter", false);
        }

        public bool IsTitoMode()
        {
            return WELVOLIA.Common.TITO.Utils.IsTitoMode();
        }

        public bool IsGamingTablesEnabled()
        {
            return GeneralParam.GetBoolean("GamingTables", "Enabled", false);
        }

        public bool IsCashAdvanceEnabled()
        {
            return GeneralParam.GetBoolean("Cashier", "CashAdvance.Enabled", false);
        }

        /// <summary>
        /// Chips are bought and sold through the account's credit only when the site integrates
        /// them and the card is not a terminal's virtual card.
        /// </summary>
        public bool IsIntegratedChipAndCreditOperations(bool isVirtualCard)
        {
            // A virtual card gives false without reading the parameter.
            return !isVirtualCard && GeneralParam.GetBoolean("GamingTables", "IntegratedChipAndCreditOperations", false);
        }

        public CashierSessionInfo GetSystemCashierSessionInfo()
        {
            return GetSystemCashierSessionInfo(UserType.System);
        }

        /// <summary>
        /// The open session of the system user of that type on this host's cashier terminal (named
        /// after the machine), opened when there is none; null when it cannot be had.
        /// </summary>
        public CashierSessionInfo GetSystemCashierSessionInfo(UserType UserType)
        {
            // The user type is cast to the library enum by its integer value, and the host's
            // machine name selects the terminal.
            var session = Cashier.GetSystemCashierSessionInfo((GU_USER_TYPE)UserType, null, Environment.MachineName);
            if (session == null)
            {
                return null;
            }

            var cashierSessionInfo = _cashierSessionInfoMapper.MapCashierSessionInfo(session);
            // The mapped value's UserType is set to the type that was asked for.
            cashierSessionInfo.UserType = UserType;

            return cashierSessionInfo;
        }

        public void FillCashierSessionInfo()
        {
            // Can set the property to null.
            CashierSessionInfo = GetSystemCashierSessionInfo();
        }

        public string GetResourceString(string resourceId)
        {
            return Resource.String(resourceId);
        }

        public string GetResourceString(string resourceId, string list)
        {
            return Resource.String(resourceId, list);
        }

        /// <summary>
        /// Zero when no account has that track data.
        /// </summary>
        public long GetAccountIdByTrackData(string trackData)
        {
            long accountId;
            int trackNumber;

            using (var trx = new DB_TRX())
            {
                // The transaction only carries the lookup and is not committed; the track number
                // is discarded.
                if (!CardData.DB_CardGetAccountId(trackData, out accountId, out trackNumber, trx.SqlTransaction))
                {
                    return 0;
                }
            }

            return accountId;
        }

        /// <summary>
        /// Adds the amounts to the account in one transaction and writes the operation with the
        /// given code. The promotion, won lock, spent, exchange, cash desk draw, operation id and
        /// junket arguments take no part in a plain recharge.
        /// </summary>
        public bool DB_CardCreditAdd(Domain.Entities.Account Account,
                                     Currency RedeemableAmountToAdd,
                                     long PromotionId,
                                     Currency NotRedeemableAmount,
                                     Currency NotRedeemableWonLock,
                                     Currency SpentUsed,
                                     CurrencyExchangeResult ExchangeResult,
                                     ParticipateInCashDeskDraw ParticipateInCashDraw,
                                     OperationCode OpCode,
                                     long OperationId,
                                     CashierSessionInfo CashierSessionInformation,
                                     JunketsBusinessLogic JunketInfo,
                                     out RechargeOutputParameters OutputParams)
        {
            WELVOLIA.Common.RechargeOutputParameters outputParams;

            // Stays null whenever the method returns false.
            OutputParams = null;

            using (var trx = new DB_TRX())
            {
                // Only the account id, the two mapped amounts, the operation code and the mapped
                // cashier session reach the library.
                if (!Accounts.DB_CardCreditAdd(Account.Id,
                                               _currencyMapper.MapCurrency(RedeemableAmountToAdd),
                                               _currencyMapper.MapCurrency(NotRedeemableAmount),
                                               OpCode,
                                               _cashierSessionInfoMapper.MapCashierSessionInfo(CashierSessionInformation),
                                               out outputParams,
                                               trx.SqlTransaction))
                {
                    return false;
                }
                // Commit is reached only after the credit succeeds; the failure path returns
                // before it.
                trx.SqlTransaction.Commit();
            }

            // Mapped after the transaction scope has closed.
            OutputParams = _rechargeParametersMapper.MapRechargeOutputParameters(outputParams);

            return true;
        }

        /// <summary>
        /// True when the account's holder e-mail is the one given (any case).
        /// </summary>
        public bool EmailValidation(long AccountId, string Email)
        {
            var cardData = new CardData();

            // An empty e-mail returns false before any database call.
            if (string.IsNullOrEmpty(Email) || !CardData.DB_CardGetAllData(AccountId, cardData, false))
            {
                return false;
            }

            // Only the first holder e-mail is compared, ignoring case, so "A@x" matches "a@X".
            return string.Equals(cardData.PlayerTracking.HolderEmail01, Email, StringComparison.OrdinalIgnoreCase);
        }

        public bool WithDrawByKiosk(WithDrawByKioskRequest request, out WithDrawByKioskResponse response, out string message, out string code)
        {
            WithdrawResponse data;
            // The manager's method group is converted to KioskOperation, so its signature must
            // match that delegate.
            bool ok = CallKiosk(CreateKioskManager(request.KioskCode, request.Provider).Withdraw,
                                new OperationRequest { trackData = request.TrackData, amount = request.Amount },
                                out data, out message, out code);

            // On failure data is null, so HtmlVoucher and Concepts are null, but the response
            // object itself is still created.
            response = new WithDrawByKioskResponse { HtmlVoucher = data?.htmlVoucher, Concepts = data?.concepts };

            return ok;
        }

        public bool PartialWithDrawByKiosk(PartialWithDrawByKioskRequest request, out PartialWithDrawByKioskResponse response, out string message, out string code)
        {
            PartialWithdrawResponse data;
            bool ok = CallKiosk(CreateKioskManager(request.KioskCode, request.Provider).PartialWithdraw,
                                new OperationRequest { trackData = request.TrackData, amount = request.Amount },
                                out data, out message, out code);

            response = new PartialWithDrawByKioskResponse { HtmlVoucher = data?.htmlVoucher, Concepts = data?.concepts };

            return ok;
        }

        public bool DepositByKiosk(DepositByKioskRequest request, out DepositByKioskResponse response, out string message, out string code)
        {
            WithdrawResponse data;
            // Deposit also passes closeSession. Its data is read as WithdrawResponse, so the
            // kiosk's data for a deposit must be of that type.
            bool ok = CallKiosk(CreateKioskManager(request.KioskCode, request.Provider).Deposit,
                                new OperationRequest { trackData = request.TrackData, amount = request.Amount, closeSession = request.CloseSession },
                                out data, out message, out code);

            response = new DepositByKioskResponse { HtmlVoucher = data?.htmlVoucher };

            return ok;
        }

        /// <summary>
        /// Lets the manager's Withdraw, PartialWithdraw and Deposit methods be passed to CallKiosk
        /// as one shape.
        /// </summary>
        private delegate bool KioskOperation(OperationRequest request, out ServiceResponse response, out HttpStatusCode status);

        /// <summary>
        /// The kiosk logic of this site, for one request of the given kiosk.
        /// </summary>
        private static EK_BusinessLogicManager CreateKioskManager(int kioskCode, string provider)
        {
            // Each request gets a new GUID string. The site id comes from Site/Identifier, with 0
            // when it is missing.
            return new EK_BusinessLogicManager(kioskCode, string.Empty, provider, Guid.NewGuid().ToString(),
                GeneralParam.GetInt32("Site", "Identifier", 0));
        }

        /// <summary>
        /// Runs one kiosk operation: its answer in data when it succeeds, else null data and the
        /// kiosk's message and code.
        /// </summary>
        private static bool CallKiosk<TData>(KioskOperation operation, OperationRequest request, out TData data, out string message, out string code)
            where TData : class
        {
            ServiceResponse serviceResponse;
            HttpStatusCode status;

            // Success is taken from serviceResponse.success.
            operation(request, out serviceResponse, out status);

            data = null;
            message = string.Empty;
            code = string.Empty;
            // On failure the kiosk's message and code are returned, with data left null.
            if (!serviceResponse.success)
            {
                message = serviceResponse.message;
                code = serviceResponse.code.ToString();

                return false;
            }

            // A direct cast, so the kiosk's data must be a TData or null.
            data = (TData)serviceResponse.data;

            return true;
        }
    }
}
