/*
 * Drives the external kiosk's card lookup, full and partial withdrawal, mobile-bank deposit and
 * logging against a fresh database, then checks both the returned response and the rows left in
 * the account, kiosk and mobile-bank tables. Every test starts with Seed, which rebuilds the
 * database, inserts the shared fixture and optional extra SQL, and only then builds the manager,
 * so the manager always works over the finished rows. The refusal cases share one theory that also
 * proves a refused job leaves the balance and the operation, transaction and deposit tables
 * untouched.
 */
using System;
using System.IO;
using System.Net;
using ExternalKiosk.Business;
using ExternalKiosk.Classes.Request;
using ExternalKiosk.Classes.Response;
using Xunit;

namespace Bralavia.Tests
{
    /// <summary>
    /// The external kiosk's jobs through EK_BusinessLogicManager over a fresh database: kiosk 7
    /// (max payout 500), disabled kiosk 8, patron 1234...10 (redeemable 150, promo not
    /// redeemable 20, max devolution 100, one 10% tax on prize: payable 145) and mobile bank
    /// 1234...20 with an open session.
    /// </summary>
    public class KioskTests
    {
        /// <summary>
        /// Matches AC_TRACK_DATA of the seeded account 10.
        /// </summary>
        private const string PatronCard = "12340000000010";
        /// <summary>
        /// Matches MB_TRACK_DATA of mobile bank 20, whose cashier session 50 is seeded open.
        /// </summary>
        private const string MbCard = "12340000000020";

        /// <summary>
        /// Recreates the database on every call, so tests share no state. extraSql runs after the
        /// fixture so a case can change or add rows. kioskCode picks the COUNTR row the manager
        /// acts for: 7 is enabled, 8 is disabled, and any other code matches no row.
        /// </summary>
        private static EK_BusinessLogicManager Seed(string extraSql = null, int kioskCode = 7)
        {
            TestDatabase.Create();
            TestDatabase.Execute(@"
                INSERT INTO GENERAL_PARAMS VALUES ('Site', 'Identifier', '1234'), ('Cashier', 'Tax.OnPrize.1.Pct', '10'),
                    ('Cashier', 'Tax.OnPrize.1.Name', 'Federal'), ('Cashier', 'Tax.OnPrize.2.Pct', '0');
                INSERT INTO COUNTR (CR_COUNTR_ID, CR_CODE, CR_NAME, CR_PROVIDER, CR_ENABLED) VALUES (1, 7, 'KIOSK-07', 'ACME', 1), (2, 8, 'KIOSK-08', 'ACME', 0);
                INSERT INTO COUNTR_MAX_PAYMENT VALUES (1, 500), (2, 500);
                INSERT INTO ACCOUNTS (AC_ACCOUNT_ID, AC_TRACK_DATA, AC_HOLDER_NAME, AC_RE_BALANCE, AC_PROMO_NR_BALANCE, AC_MAX_DEVOLUTION)
                    VALUES (10, '12340000000010', 'Ana Patron', 150, 20, 100);
                INSERT INTO CASHIER_SESSIONS (CS_SESSION_ID, CS_CASHIER_ID, CS_USER_ID, CS_OPENING_DATE) VALUES (50, 1, 1, '2024-01-01');
                INSERT INTO MOBILE_BANKS (MB_ACCOUNT_ID, MB_TRACK_DATA, MB_HOLDER_NAME, MB_CASHIER_SESSION_ID) VALUES (20, '12340000000020', 'Mario Runner', 50);");
            if (extraSql != null)
            {
                TestDatabase.Execute(extraSql);
            }

            // The provider and number passed here equal the seeded CR_PROVIDER and site
            // identifier.
            return new EK_BusinessLogicManager(kioskCode, "127.0.0.1", "ACME", "req-1", 1234);
        }

        /// <summary>
        /// Converts the single scalar to decimal, so counts and money columns both compare against
        /// decimal literals.
        /// </summary>
        private static decimal Number(string sql)
        {
            return Convert.ToDecimal(TestDatabase.Scalar(sql));
        }

        [Fact]
        public void GetCardDataGivesPatronBalancesAndMobileBankName()
        {
            EK_BusinessLogicManager manager = Seed();

            // Balance 170 is redeemable 150 plus promo 20. Cashable 145 is devolution 100,
            // untaxed, plus prize 50 less its 10% tax of 5. maxRepayment is the kiosk's max
            // payment of 500.
            Assert.True(manager.GetCardData(PatronCard, out ServiceResponse response, out HttpStatusCode status));
            Assert.Equal(HttpStatusCode.OK, status);
            PatronInfoResponse patron = Assert.IsType<PatronInfoResponse>(response.data);
            Assert.Equal(("Ana Patron", 170m, 145m, 500m), (patron.name, patron.balance, patron.cashable, patron.maxRepayment));
            Assert.Equal((150m, 0m, 20m), (patron.redeemable, patron.promoRedeemable, patron.promoNotRedeemable));

            // Given a mobile-bank track, the same call answers with the mobile bank's data instead
            // of a patron's.
            Assert.True(manager.GetCardData(MbCard, out response, out status));
            Assert.Equal("Mario Runner", Assert.IsType<MoviBankInfoResponse>(response.data).name);
        }

        [Fact]
        public void FullWithdrawPaysWholePayableAmountWithTaxConcept()
        {
            EK_BusinessLogicManager manager = Seed();

            // Asking for exactly the payable 145 empties the whole redeemable 150; the 5
            // difference is the Federal tax.
            Assert.True(manager.Withdraw(new OperationRequest { trackData = PatronCard, amount = 145 }, out ServiceResponse response, out HttpStatusCode status));

            WithdrawResponse withdraw = Assert.IsType<WithdrawResponse>(response.data);
            Assert.Equal(5m, withdraw.concepts["Federal"]);
            Assert.Equal(145m, withdraw.concepts["TotalPayable"]);
            // Tax 2 is 0%, so no concept is added for it.
            Assert.False(withdraw.concepts.ContainsKey("Tax2"));
            Assert.Contains("Federal", withdraw.htmlVoucher);
            Assert.Equal(0m, Number("SELECT AC_RE_BALANCE FROM ACCOUNTS"));
            // A withdrawal leaves the promo not-redeemable 20 alone.
            Assert.Equal(20m, Number("SELECT AC_PROMO_NR_BALANCE FROM ACCOUNTS"));
            Assert.Equal(0m, Number("SELECT AC_MAX_DEVOLUTION FROM ACCOUNTS"));
            // The account operation records the gross 150, not the 145 paid in cash.
            Assert.Equal(2m, Number("SELECT AO_CODE FROM ACCOUNT_OPERATIONS WHERE AO_AMOUNT = 150 AND AO_RE_DELTA = -150"));
            // The kiosk transaction is tied to the only account operation and holds the net cash.
            Assert.Equal(145m, Number("SELECT CRT_CASH_PAID_AMOUNT FROM COUNTR_TRANSACTIONS WHERE CRT_COUNTR_ID = 1 AND CRT_OPERATION_ID = (SELECT AO_OPERATION_ID FROM ACCOUNT_OPERATIONS)"));
            Assert.Equal(1m, Number("SELECT COUNT(*) FROM COUNTR_ACTIVITY WHERE CRA_COUNTR_ID = 1"));
            // The withdrawal also leaves one activity row and one kiosk session with status 0 for
            // COUNTR row 1.
            Assert.Equal(1m, Number("SELECT COUNT(*) FROM COUNTR_SESSIONS WHERE CRS_COUNTR_ID = 1 AND CRS_STATUS = 0"));
        }

        [Fact]
        public void PartialWithdrawLeavesTheRestOnTheAccount()
        {
            EK_BusinessLogicManager manager = Seed();

            // 100 of devolution, then 22.22 of prize taxed 2.22: 120 paid out of 122.22.
            Assert.True(manager.PartialWithdraw(new OperationRequest { trackData = PatronCard, amount = 120 }, out ServiceResponse response, out _));

            PartialWithdrawResponse withdraw = Assert.IsType<PartialWithdrawResponse>(response.data);
            Assert.Equal(2.22m, withdraw.concepts["Federal"]);
            Assert.Equal(122.22m, withdraw.concepts["TotalRedeem"]);
            // Devolution is spent first and drops to 0; the redeemable left is 150 - 122.22 =
            // 27.78.
            Assert.Equal(27.78m, Number("SELECT AC_RE_BALANCE FROM ACCOUNTS"));
            Assert.Equal(0m, Number("SELECT AC_MAX_DEVOLUTION FROM ACCOUNTS"));
            Assert.Equal(120m, Number("SELECT CRT_CASH_PAID_AMOUNT FROM COUNTR_TRANSACTIONS"));
        }

        [Fact]
        public void DepositWithSessionCloseRecordsItAndAppendsClosingVoucher()
        {
            EK_BusinessLogicManager manager = Seed();

            // closeSession makes the same call close the mobile bank's session 50 after recording
            // the deposit.
            Assert.True(manager.Deposit(new OperationRequest { trackData = MbCard, amount = 300, closeSession = true }, out ServiceResponse response, out HttpStatusCode status));

            Assert.True(response.success);
            string html = Assert.IsType<WithdrawResponse>(response.data).htmlVoucher;
            // The closing voucher is appended after the deposit voucher, so its text comes later
            // in the HTML.
            Assert.True(html.IndexOf("cash deposit") < html.IndexOf("session 50 closed"));
            Assert.Equal(300m, Number("SELECT MBD_AMOUNT FROM MB_DEPOSITS WHERE MBD_MB_ID = 20 AND MBD_CASHIER_SESSION_ID = 50"));
            // Deposits fill CRT_PAID_AMOUNT, whereas withdrawals fill CRT_CASH_PAID_AMOUNT.
            Assert.Equal(300m, Number("SELECT CRT_PAID_AMOUNT FROM COUNTR_TRANSACTIONS WHERE CRT_COUNTR_ID = 1"));
            Assert.Equal(1m, Number("SELECT MB_SESSION_CLOSED FROM MOBILE_BANKS"));
        }

        [Fact]
        public void ManageLogWritesRowAndExtendedLogWritesOnlyInMode99()
        {
            // Log mode 99 is the mode in which ExtendedLog writes.
            Seed("INSERT INTO GENERAL_PARAMS VALUES ('ExternalKiosk', 'Log.Mode', '99')");

            // ManageLog stores the request, response, kiosk code and tick as one COUNTR_LOG row,
            // matched below on all four values.
            EK_BusinessLogicSite.ManageLog("{\"req\":1}", "{\"resp\":2}", 7, 123);
            Assert.Equal(1m, Number("SELECT COUNT(*) FROM COUNTR_LOG WHERE CRL_COUNTR_CODE = 7 AND CRL_REQUEST = '{\"req\":1}' AND CRL_RESPONSE = '{\"resp\":2}' AND CRL_TICK = 123"));

            // Console.Error is swapped to capture ExtendedLog output. It is restored in finally so
            // that a failure cannot leave later tests writing into this buffer.
            TextWriter original = Console.Error;
            StringWriter written = new StringWriter();
            try
            {
                Console.SetError(written);
                EK_BusinessLogicConfig.ExtendedLog("extended one");
                // Changing the mode between the two calls shows that ExtendedLog reads the
                // parameter on each call.
                TestDatabase.Execute("UPDATE GENERAL_PARAMS SET GP_KEY_VALUE = '1' WHERE GP_SUBJECT_KEY = 'Log.Mode'");
                EK_BusinessLogicConfig.ExtendedLog("extended two");
            }
            finally
            {
                Console.SetError(original);
            }
            Assert.Contains("extended one", written.ToString());
            Assert.DoesNotContain("extended two", written.ToString());
        }

        /// <summary>
        /// Each row gives the job, kiosk code, track, amount, optional extra SQL and expected code.
        /// Unknown kiosk 99 or disabled kiosk 8 gives 403, and an unknown card 401. A kiosk max
        /// payment or requested amount below the payable 145 gives 401, an account in play 409, and
        /// partial redemption disabled 401. A partial amount above the payable gives 500, and each
        /// deposit refusal 403.
        /// </summary>
        [Theory]
        [InlineData("card", 99, PatronCard, 0, null, 403)]
        [InlineData("withdraw", 99, PatronCard, 145, null, 403)]
        [InlineData("withdraw", 8, PatronCard, 145, null, 403)]
        [InlineData("card", 7, "99990000000010", 0, null, 401)]
        [InlineData("withdraw", 7, PatronCard, 145, "UPDATE COUNTR_MAX_PAYMENT SET CRM_MAX_PAYMENT = 100", 401)]
        [InlineData("withdraw", 7, PatronCard, 100, null, 401)]
        [InlineData("withdraw", 7, PatronCard, 145, "UPDATE ACCOUNTS SET AC_CURRENT_PLAY_SESSION_ID = 5", 409)]
        [InlineData("partial", 7, PatronCard, 50, "INSERT INTO GENERAL_PARAMS VALUES ('Cashier', 'PartialRedeem.Disabled', '1')", 401)]
        [InlineData("partial", 7, PatronCard, 146, null, 500)]
        [InlineData("deposit", 8, MbCard, 300, null, 403)]
        [InlineData("deposit", 7, MbCard, 0, null, 403)]
        [InlineData("deposit", 7, MbCard, 300, "UPDATE MOBILE_BANKS SET MB_SESSION_CLOSED = 1", 403)]
        public void KioskRefusalsGiveTheirCodeAndChangeNothing(string job, int kioskCode, string track, int amount, string extraSql, int code)
        {
            EK_BusinessLogicManager manager = Seed(extraSql, kioskCode);
            OperationRequest request = new OperationRequest { trackData = track, amount = amount };
            ServiceResponse response;

            // Any job other than the three named runs Deposit.
            bool done = job == "card" ? manager.GetCardData(track, out response, out _)
                      : job == "withdraw" ? manager.Withdraw(request, out response, out _)
                      : job == "partial" ? manager.PartialWithdraw(request, out response, out _)
                      : manager.Deposit(request, out response, out _);

            // Deposit returns true even when it refuses, while the other jobs return false; the
            // refusal shows in the response's success and code.
            Assert.Equal(job == "deposit", done);
            Assert.False(response.success);
            Assert.Equal(code, response.code);
            Assert.Equal(150m, Number("SELECT AC_RE_BALANCE FROM ACCOUNTS"));
            // Summing the three counts checks in one query that no operation, kiosk transaction or
            // deposit row was written.
            Assert.Equal(0m, Number("SELECT (SELECT COUNT(*) FROM ACCOUNT_OPERATIONS) + (SELECT COUNT(*) FROM COUNTR_TRANSACTIONS) + (SELECT COUNT(*) FROM MB_DEPOSITS)"));
        }
    }
}
