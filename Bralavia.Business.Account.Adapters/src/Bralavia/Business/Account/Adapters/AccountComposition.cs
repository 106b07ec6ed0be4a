/*
 * Builds the account module's controllers by hand, and each call builds a new object graph with
 * nothing cached between calls. The single-site controller gets one connection adapter, shared by
 * the common services and both repositories, so every interactor built here works over that same
 * adapter and the same AccountCommonServices instance. The track-data interactors are layered on
 * the id-based ones. The multisite controller gets one forwarding handler per operation instead.
 * Each handler is keyed by the name of the matching single-site controller method, so renaming
 * such a method also changes the path the center posts to.
 */
using Bralavia.Business.Account.Adapters.Controllers;
using Bralavia.Business.Account.Adapters.Controllers.MultiSite;
using Bralavia.Business.Account.Adapters.MultiSite;
using Bralavia.Business.Account.Adapters.Repositories;
using Bralavia.Business.Account.Adapters.Services;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Account.UseCases.Interactors;
using Bralavia.Business.Account.UseCases.Validators;
using Bralavia.Business.Common.Adapters.Services;
using Bralavia.Core.Adapters.DataAccess;

namespace Bralavia.Business.Account.Adapters
{
    /// <summary>
    /// The one place that wires the account module: services, repositories, validators and
    /// interactors over the site database that WGDB names.
    /// </summary>
    public static class AccountComposition
    {
        /// <summary>
        /// Each call returns a controller with its own services, repositories and interactors, so
        /// state held by one controller's services is not seen by another controller.
        /// </summary>
        public static AccountController CreateAccountController()
        {
            // This one adapter is handed to AccountCommonServices, AccountRepository and
            // OperationRepository, so all three reach the database the same way.
            var connection = new WgdbConnectionAdapter();
            var accountCommonServices = new AccountCommonServices(connection);
            // GeneralParamServices and CashierServices take no connection, and one instance of
            // each is shared by every interactor that needs it.
            var generalParamServices = new GeneralParamServices();
            var cashierServices = new CashierServices();
            var accountRepository = new AccountRepository(connection);
            var operationRepository = new OperationRepository(connection);

            // Built first because GetAccountByTrackDataInteractor wraps it, and the track-data
            // recharge and undo interactors wrap that one in turn.
            var getAccountById = new GetAccountByIdInteractor(accountCommonServices, accountRepository);
            var getAccountByTrackData = new GetAccountByTrackDataInteractor(getAccountById, accountCommonServices);
            // Recharge and undo are kept in variables because the controller uses each one
            // directly and also through its track-data wrapper.
            var recharge = new RechargeInteractor(accountCommonServices, accountRepository);
            // Undo is the only interactor here that needs the operation repository and the cashier
            // services.
            var undoOperation = new UndoOperationInteractor(accountCommonServices, cashierServices, generalParamServices,
                operationRepository, accountRepository);

            // The arguments are positional, so their order must follow the controller
            // constructor's parameters. Each validator is built inline and given only to its own
            // interactor.
            return new AccountController(
                getAccountById,
                getAccountByTrackData,
                recharge,
                new RechargeByTrackDataInteractor(getAccountByTrackData, recharge, accountCommonServices),
                undoOperation,
                new UndoOperationByTrackDataInteractor(getAccountByTrackData, undoOperation, accountCommonServices),
                new ValidateAccountInteractor(accountCommonServices),
                new WithDrawByKioskInteractor(accountCommonServices, generalParamServices),
                new PartialWithDrawByKioskInteractor(accountCommonServices, generalParamServices),
                new DepositByKioskInteractor(accountCommonServices, generalParamServices),
                new CheckOpenedPlaySessionInternalInteractor(accountCommonServices, generalParamServices, accountRepository,
                    new CheckOpenedPlaySessionInternalValidator(null, accountCommonServices, generalParamServices, accountRepository)),
                new CheckOpenedPlaySessionExternalInteractor(accountCommonServices, generalParamServices, accountRepository,
                    new CheckOpenedPlaySessionExternalValidator(null, accountCommonServices, generalParamServices, accountRepository)),
                new CloseCurrentPlaySessionByPlaySessionIdInteractor(accountCommonServices, generalParamServices, accountRepository),
                new CloseCurrentPlaySessionByAccountIdInternalInteractor(accountCommonServices, generalParamServices, accountRepository,
                    new CloseCurrentPlaySessionByAccountIdInternalValidator(null, accountCommonServices, generalParamServices, accountRepository)),
                new CloseCurrentPlaySessionByAccountIdExternalInteractor(accountCommonServices, generalParamServices, accountRepository,
                    new CloseCurrentPlaySessionByAccountIdExternalValidator(null, accountCommonServices, generalParamServices, accountRepository)),
                new GetPlaySessionsByRangeInteractor(accountRepository, generalParamServices, accountCommonServices,
                    new GetPlaySessionByRangeValidator(null)));
        }

        /// <summary>
        /// The center's controller: each operation goes to the site named in its request.
        /// </summary>
        public static MultiSiteAccountController CreateMultiSiteAccountController()
        {
            // nameof ties each handler to a controller method. For example, the first handler
            // posts to the site url with trailing slashes trimmed, followed by "/GetAccountById".
            return new MultiSiteAccountController(
                new MultiSiteRequestHandler<GetAccountByIdOutDto>(nameof(AccountController.GetAccountById)),
                new MultiSiteRequestHandler<GetAccountByTrackDataOutDto>(nameof(AccountController.GetAccountByTrackData)),
                new MultiSiteRequestHandler<RechargeOutDto>(nameof(AccountController.RechargeAccountBalance)),
                new MultiSiteRequestHandler<RechargeByTrackDataOutDto>(nameof(AccountController.RechargeAccountBalanceByTrackData)),
                new MultiSiteRequestHandler<UndoOperationOutDto>(nameof(AccountController.UndoLastOperation)),
                new MultiSiteRequestHandler<UndoOperationByTrackDataOutDto>(nameof(AccountController.UndoLastOperationByTrackData)),
                new MultiSiteRequestHandler<WithDrawByKioskOutDto>(nameof(AccountController.WithdrawByKiosk)),
                new MultiSiteRequestHandler<PartialWithDrawByKioskOutDto>(nameof(AccountController.PartialWithdrawByKiosk)),
                new MultiSiteRequestHandler<DepositByKioskOutDto>(nameof(AccountController.DepositByKiosk)),
                new MultiSiteRequestHandler<CheckOpenedPlaySessionInternalOutDto>(nameof(AccountController.CheckOpenedPlaySessionInternal)),
                new MultiSiteRequestHandler<CheckOpenedPlaySessionExternalOutDto>(nameof(AccountController.CheckOpenedPlaySessionExternal)),
                new MultiSiteRequestHandler<CloseCurrentPlaySessionByPlaySessionIdOutDto>(nameof(AccountController.CloseCurrentPlaySessionByPlaySessionId)),
                new MultiSiteRequestHandler<CloseCurrentPlaySessionByAccountIdInternalOutDto>(nameof(AccountController.CloseCurrentPlaySessionByAccountIdInternal)),
                new MultiSiteRequestHandler<CloseCurrentPlaySessionByAccountIdExternalOutDto>(nameof(AccountController.CloseCurrentPlaySessionByAccountIdExternal)),
                new MultiSiteRequestHandler<GetPlaySessionsByRangeOutDto>(nameof(AccountController.GetPlaySessionsByRange)));
        }
    }
}
