/*
 * Exercises the account operations end to end. Each test calls Seed, which starts from
 * TestDatabase.Create, inserts one site's settings, two kiosks, an account and a mobile bank, and
 * composes a new AccountController. The test then calls one controller method and checks both the
 * returned IRequestResult and the rows left in the database. Single fails the test with the
 * result's errors whenever Success is false, while Errors and Outcome flatten errors to "code
 * text" strings for exact comparison. Refusal tests also re-read balances and operation tables to
 * show that nothing was written.
 */
using System;
using System.Linq;
using System.Net;
using Bralavia.Business.Account.Adapters;
using Bralavia.Business.Account.Adapters.Controllers;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Account.Interfaces.Dtos.Enums;
using Bralavia.Core.UseCases.Interfaces;
using Xunit;

namespace Bralavia.Tests
{
    /// <summary>
    /// The account jobs through the composed AccountController over a fresh database: site 1234,
    /// kiosk 7 of provider ACME (max payout 500), disabled kiosk 8, account 10 (redeemable 150, max
    /// devolution 150, no taxes: payable 150) and mobile bank 20 with its open session 50.
    /// </summary>
    public class AccountControllerTests
    {
        /// <summary>
        /// Equals the AC_TRACK_DATA seeded for account 10, so a lookup by this track and a lookup
        /// by id 10 reach the same row.
        /// </summary>
        private const string Track = "12340000000010";
        /// <summary>
        /// Equals the MB_TRACK_DATA of mobile bank 20. The deposit calls use it, while the
        /// withdrawal calls use Track.
        /// </summary>
        private const string MbTrack = "12340000000020";

        /// <summary>
        /// extraSql runs after the base rows and before the controller is composed, so a test can
        /// add settings on top of the common seed; null adds nothing.
        /// </summary>
        private static AccountController Seed(string extraSql = null)
        {
            TestDatabase.Create();
            // Kiosk code 7 is COUNTR row 1 and is enabled; kiosk code 8 is row 2 and is disabled.
            // Both have a max payment of 500, keyed by COUNTR id rather than by kiosk code. The
            // account starts with redeemable balance and max devolution both at 150, and mobile
            // bank 20 is tied to cashier session 50.
            TestDatabase.Execute(@"
                INSERT INTO GENERAL_PARAMS VALUES ('Site', 'Identifier', '1234');
                INSERT INTO COUNTR (CR_COUNTR_ID, CR_CODE, CR_NAME, CR_PROVIDER, CR_ENABLED) VALUES (1, 7, 'KIOSK-07', 'ACME', 1), (2, 8, 'KIOSK-08', 'ACME', 0);
                INSERT INTO COUNTR_MAX_PAYMENT VALUES (1, 500), (2, 500);
                INSERT INTO ACCOUNTS (AC_ACCOUNT_ID, AC_TRACK_DATA, AC_HOLDER_NAME, AC_HOLDER_EMAIL_01, AC_RE_BALANCE, AC_MAX_DEVOLUTION)
                    VALUES (10, '12340000000010', 'Ana Patron', 'ana@example.com', 150, 150);
                INSERT INTO CASHIER_SESSIONS (CS_SESSION_ID, CS_CASHIER_ID, CS_USER_ID, CS_OPENING_DATE) VALUES (50, 9, 1, '2024-01-01');
                INSERT INTO MOBILE_BANKS (MB_ACCOUNT_ID, MB_TRACK_DATA, MB_HOLDER_NAME, MB_CASHIER_SESSION_ID) VALUES (20, '12340000000020', 'Mario Runner', 50);");
            if (extraSql != null)
            {
                TestDatabase.Execute(extraSql);
            }

            return AccountComposition.CreateAccountController();
        }

        private static decimal Number(string sql)
        {
            // The scalar goes through Convert.ToDecimal, so counts and money columns can both be
            // compared against decimal literals such as 0m or 150m.
            return Convert.ToDecimal(TestDatabase.Scalar(sql));
        }

        private static T Single<T>(IRequestResult<T> result)
        {
            // The failure message joins every error as "code text", so a refused call shows its
            // reasons in the test output. Assert.Single then also requires exactly one value.
            Assert.True(result.Success, string.Join("; ", result.Errors.Select(e => e.Code + " " + e.Value)));

            return Assert.Single(result.Values);
        }

        private static string[] Errors<T>(IRequestResult<T> result)
        {
            return result.Errors.Select(e => e.Code + " " + e.Value).ToArray();
        }

        private static (HttpStatusCode, string[]) Outcome<T>(IRequestResult<T> result)
        {
            return (result.HttpStatusCode, Errors(result));
        }

        private static RechargeInDto Recharge(decimal amount)
        {
            // The same amount goes into both the recharge and the junket info. Recharge(0) is how
            // the refusal test provokes "Amount data was not set."
            return new RechargeInDto { Amount = amount, OperationCode = OperationCodeDto.CashIn, JunketInfo = new JunketsBusinessLogicDto { FlyerCode = "FLY-1", Amount = amount } };
        }

        [Fact]
        public void GetAccountByIdAndByTrackDataGiveTheCardData()
        {
            AccountController controller = Seed();

            GetAccountByIdOutDto byId = Single(controller.GetAccountById(10));
            GetAccountByTrackDataOutDto byTrack = Single(controller.GetAccountByTrackData(Track));

            // The id lookup and the track lookup must describe the same account, including the
            // seeded redeemable balance of 150.
            Assert.Equal((10L, Track, "Ana Patron", 150m), (byId.Id, byId.TrackData, byId.PlayerTracking.HolderName, byId.Balance.Redeemable));
            // Only AC_RE_BALANCE is seeded as a balance, so the expected total is that same 150.
            Assert.Equal((10L, "ana@example.com", 150m), (byTrack.Id, byTrack.PlayerTracking.HolderEmail01, byTrack.Balance.TotalBalance));
        }

        [Fact]
        public void RechargeAddsCreditAndWritesTheOperation()
        {
            AccountController controller = Seed();

            RechargeOutDto recharge = Single(controller.RechargeAccountBalance(10, Recharge(50)));

            // 150 + 50 = 200: the recharge is added to the redeemable balance, and both balances
            // are reported.
            Assert.Equal((150m, 200m), (recharge.InitialBalance.Redeemable, recharge.FinalBalance.Redeemable));
            Assert.Contains("Recharge " + recharge.OperationId, Assert.Single(recharge.VoucherList).VoucherHtml);
            // Max devolution rises by the same 50, from 150 to 200, alongside the balance.
            Assert.Equal((200m, 200m), (Number("SELECT AC_RE_BALANCE FROM ACCOUNTS"), Number("SELECT AC_MAX_DEVOLUTION FROM ACCOUNTS")));
            // Exactly one operation row must carry the returned operation id with code 1, amount
            // and redeemable delta of 50, and user 1. It must also belong to the open (CS_STATUS
            // 0) cashier session of a terminal whose name is this machine's name.
            Assert.Equal(1m, Number("SELECT COUNT(*) FROM ACCOUNT_OPERATIONS WHERE AO_OPERATION_ID = " + recharge.OperationId
                + " AND AO_CODE = 1 AND AO_ACCOUNT_ID = 10 AND AO_AMOUNT = 50 AND AO_RE_DELTA = 50 AND AO_USER_ID = 1"
                + " AND AO_CASHIER_SESSION_ID = (SELECT CS_SESSION_ID FROM CASHIER_SESSIONS JOIN CASHIER_TERMINALS ON CT_CASHIER_ID = CS_CASHIER_ID"
                + " WHERE CT_NAME = '" + Environment.MachineName + "' AND CS_STATUS = 0)"));
        }

        [Fact]
        public void RechargeByTrackDataAddsCreditToThatAccount()
        {
            AccountController controller = Seed();

            RechargeByTrackDataOutDto recharge = Single(controller.RechargeAccountBalanceByTrackData(Track, Recharge(25.5m)));

            // 150 + 25.5 = 175.5, which checks that a fractional amount comes back unchanged from
            // the database.
            Assert.Equal(175.5m, recharge.FinalBalance.TotalBalance);
            Assert.Equal(175.5m, Number("SELECT AC_RE_BALANCE FROM ACCOUNTS"));
        }

        [Fact]
        public void ValidateAccountAnswersWhetherTheEmailIsTheHolders()
        {
            AccountController controller = Seed();

            IRequestResult<ValidateAccountOutDto> right = controller.ValidateAccount(new ValidateAccountInDto { AccountId = 10, Email = "ana@example.com" });
            IRequestResult<ValidateAccountOutDto> wrong = controller.ValidateAccount(new ValidateAccountInDto { AccountId = 10, Email = "bob@example.com" });
            IRequestResult<ValidateAccountOutDto> unknown = controller.ValidateAccount(new ValidateAccountInDto { AccountId = 99, Email = "ana@example.com" });

            // A matching email gives one value with Success true and status NoContent. A wrong
            // email and an unknown account id both give InternalServerError with the same single
            // error, so a caller cannot tell the two refusals apart.
            Assert.True(Single(right).Success);
            Assert.Equal(HttpStatusCode.NoContent, right.HttpStatusCode);
            foreach (IRequestResult<ValidateAccountOutDto> refused in new[] { wrong, unknown })
            {
                Assert.False(refused.Values.Single().Success);
                Assert.Equal(HttpStatusCode.InternalServerError, refused.HttpStatusCode);
                Assert.Equal(new[] { "1 Error on account validation." }, Errors(refused));
            }
        }

        [Fact]
        public void WithdrawByKioskPaysTheWholeBalance()
        {
            AccountController controller = Seed();

            WithDrawByKioskOutDto withdraw = Single(controller.WithdrawByKiosk(new WithDrawByKioskInDto { KioskCode = 7, Provider = "ACME", TrackData = Track, Amount = 150 }));

            // The 150 asked for equals the whole balance and stays under kiosk 7's max payment of
            // 500, so all of it is payable and the balance ends at 0.
            Assert.Equal(150m, withdraw.Concepts["TotalPayable"]);
            Assert.Contains("Withdrawal", withdraw.HtmlVoucher);
            Assert.Equal(0m, Number("SELECT AC_RE_BALANCE FROM ACCOUNTS"));
            // The kiosk transaction is stored under COUNTR id 1, the row of kiosk code 7, not
            // under the code itself.
            Assert.Equal(150m, Number("SELECT CRT_CASH_PAID_AMOUNT FROM COUNTR_TRANSACTIONS WHERE CRT_COUNTR_ID = 1"));
        }

        [Fact]
        public void PartialWithdrawByKioskLeavesTheRest()
        {
            AccountController controller = Seed();

            PartialWithDrawByKioskOutDto withdraw = Single(controller.PartialWithdrawByKiosk(new PartialWithDrawByKioskInDto { KioskCode = 7, Provider = "ACME", TrackData = Track, Amount = 40 }));

            // 150 - 40 = 110 stays on the account.
            Assert.Equal(40m, withdraw.Concepts["TotalPayable"]);
            Assert.False(string.IsNullOrEmpty(withdraw.HtmlVoucher));
            Assert.Equal(110m, Number("SELECT AC_RE_BALANCE FROM ACCOUNTS"));
        }

        [Fact]
        public void DepositByKioskRecordsTheMobileBankCash()
        {
            AccountController controller = Seed();

            DepositByKioskOutDto deposit = Single(controller.DepositByKiosk(new DepositByKioskInDto { KioskCode = 7, Provider = "ACME", TrackData = MbTrack, Amount = 300 }));

            Assert.False(string.IsNullOrEmpty(deposit.HtmlVoucher));
            // The 300 is recorded against mobile bank 20, and its session must stay open
            // (MB_SESSION_CLOSED 0) after the deposit.
            Assert.Equal(300m, Number("SELECT MBD_AMOUNT FROM MB_DEPOSITS WHERE MBD_MB_ID = 20"));
            Assert.Equal(0m, Number("SELECT MB_SESSION_CLOSED FROM MOBILE_BANKS"));
        }

        [Fact]
        public void CenterHostRefusesEveryJob()
        {
            // The only difference from the normal seed is the MultiSite/IsCenter setting of 1.
            AccountController controller = Seed("INSERT INTO GENERAL_PARAMS VALUES ('MultiSite', 'IsCenter', '1')");

            var results = new[]
            {
                Outcome(controller.GetAccountById(10)),
                Outcome(controller.GetAccountByTrackData(Track)),
                Outcome(controller.RechargeAccountBalance(10, Recharge(50))),
                Outcome(controller.RechargeAccountBalanceByTrackData(Track, Recharge(50))),
                Outcome(controller.WithdrawByKiosk(new WithDrawByKioskInDto { KioskCode = 7, Provider = "ACME", TrackData = Track, Amount = 150 })),
                Outcome(controller.PartialWithdrawByKiosk(new PartialWithDrawByKioskInDto { KioskCode = 7, Provider = "ACME", TrackData = Track, Amount = 50 })),
                Outcome(controller.DepositByKiosk(new DepositByKioskInDto { KioskCode = 7, Provider = "ACME", TrackData = MbTrack, Amount = 300 }))
            };

            // Every call must give InternalServerError with the single error code 3. The checks
            // below then show that none of the calls changed the balance or wrote an operation.
            Assert.All(results, r => Assert.Equal((HttpStatusCode.InternalServerError, "3 This host is configured in multisite mode."), (r.Item1, Assert.Single(r.Item2))));
            Assert.Equal(150m, Number("SELECT AC_RE_BALANCE FROM ACCOUNTS"));
            Assert.Equal(0m, Number("SELECT COUNT(*) FROM ACCOUNT_OPERATIONS"));
        }

        [Fact]
        public void UnknownAccountsAndRechargeValidatorRefusals()
        {
            AccountController controller = Seed();

            // Account id 99 and the track ending in 99 are not seeded. These refusals, like the
            // zero-amount one, answer NoContent rather than a failure status.
            IRequestResult<GetAccountByIdOutDto> byId = controller.GetAccountById(99);
            IRequestResult<GetAccountByTrackDataOutDto> byTrack = controller.GetAccountByTrackData("12340000000099");
            IRequestResult<RechargeOutDto> noAccount = controller.RechargeAccountBalance(99, Recharge(50));
            IRequestResult<RechargeOutDto> noAmount = controller.RechargeAccountBalance(10, Recharge(0));
            IRequestResult<RechargeByTrackDataOutDto> noTrack = controller.RechargeAccountBalanceByTrackData("12340000000099", Recharge(50));

            Assert.Equal((HttpStatusCode.NoContent, "1 data was not retrieved"), (byId.HttpStatusCode, Assert.Single(Errors(byId))));
            Assert.Equal((HttpStatusCode.NoContent, "1 data was not retrieved. TrackData 12340000000099 does not have an associated account."),
                (byTrack.HttpStatusCode, Assert.Single(Errors(byTrack))));
            Assert.Equal((HttpStatusCode.NoContent, "1 Account data was not found."), (noAccount.HttpStatusCode, Assert.Single(Errors(noAccount))));
            Assert.Equal((HttpStatusCode.NoContent, "1 Amount data was not set."), (noAmount.HttpStatusCode, Assert.Single(Errors(noAmount))));
            // Only the status is checked for a recharge by an unknown track; its message is not
            // fixed.
            Assert.Equal(HttpStatusCode.NoContent, noTrack.HttpStatusCode);
            // No refusal may touch the balance or write an operation.
            Assert.Equal(150m, Number("SELECT AC_RE_BALANCE FROM ACCOUNTS"));
            Assert.Equal(0m, Number("SELECT COUNT(*) FROM ACCOUNT_OPERATIONS"));
        }

        /// <summary>
        /// Each row breaks exactly one field. Kiosk codes 0 and -2 fall outside the
        /// positive-or-minus-one rule, a provider of one space counts as having no value, and the
        /// other rows use an empty track and a zero amount. All five rows are fed to all three
        /// kiosk operations.
        /// </summary>
        [Theory]
        [InlineData(0, "ACME", Track, 10, "Kiosk code must be a positive number or -1 (default kiosk for beldera)")]
        [InlineData(-2, "ACME", Track, 10, "Kiosk code must be a positive number or -1 (default kiosk for beldera)")]
        [InlineData(7, " ", Track, 10, "Provider name must have a value")]
        [InlineData(7, "ACME", "", 10, "Trackdata must have a value")]
        [InlineData(7, "ACME", Track, 0, "Amount value must be greater than 0.")]
        public void KioskValidatorsRefuseBadFields(int kioskCode, string provider, string track, int amount, string message)
        {
            AccountController controller = Seed();

            var withdraw = controller.WithdrawByKiosk(new WithDrawByKioskInDto { KioskCode = kioskCode, Provider = provider, TrackData = track, Amount = amount });
            var partial = controller.PartialWithdrawByKiosk(new PartialWithDrawByKioskInDto { KioskCode = kioskCode, Provider = provider, TrackData = track, Amount = amount });
            var deposit = controller.DepositByKiosk(new DepositByKioskInDto { KioskCode = kioskCode, Provider = provider, TrackData = track, Amount = amount });

            foreach (var result in new[] { Outcome(withdraw), Outcome(partial), Outcome(deposit) })
            {
                // Validator refusals come back with status OK and a single error of code 1
                // carrying the message, unlike the kiosk refusals in the next test.
                Assert.Equal((HttpStatusCode.OK, "1 " + message), (result.Item1, Assert.Single(result.Item2)));
            }
            // Both tables together must stay empty across all fifteen refused calls (five rows
            // times three operations).
            Assert.Equal(0m, Number("SELECT (SELECT COUNT(*) FROM ACCOUNT_OPERATIONS) + (SELECT COUNT(*) FROM MB_DEPOSITS)"));
        }

        [Fact]
        public void KioskRefusalReachesTheCallerAfterTheGenericError()
        {
            AccountController controller = Seed();

            // Kiosk 8 is disabled. Kiosk 7 is enabled, but 151 is one more than the account's
            // balance and max devolution of 150.
            var withdraw = controller.WithdrawByKiosk(new WithDrawByKioskInDto { KioskCode = 8, Provider = "ACME", TrackData = Track, Amount = 150 });
            var partial = controller.PartialWithdrawByKiosk(new PartialWithDrawByKioskInDto { KioskCode = 7, Provider = "ACME", TrackData = Track, Amount = 151 });
            var deposit = controller.DepositByKiosk(new DepositByKioskInDto { KioskCode = 8, Provider = "ACME", TrackData = MbTrack, Amount = 300 });

            // Each refusal lists a generic code-1 error first and the kiosk check's own code and
            // text second. The withdraw and deposit paths word the disabled kiosk differently and
            // use different codes.
            Assert.Equal(new[] { "1 The withdraw was unsuccessfully", "403 Forbidden - ProcessDatacenterRequest. GetExternalKioskMaxDevolution: Error Kiosk disabled." }, Errors(withdraw));
            Assert.Equal("1 The partial withdraw was unsuccessfully", Errors(partial)[0]);
            // Only the 500 code of the partial withdraw's second error is fixed; its text is not.
            Assert.StartsWith("500 ", Errors(partial)[1]);
            Assert.Equal(new[] { "1 The deposit was unsuccessfully", "403 ProcessDatacenterRequest. IsKioskValid: Error kiosk disabled." }, Errors(deposit));
            // None of the three refusals may change the seeded balance of 150.
            Assert.Equal(150m, Number("SELECT AC_RE_BALANCE FROM ACCOUNTS"));
        }
    }
}
