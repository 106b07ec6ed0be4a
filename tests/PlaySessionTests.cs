/*
 * Exercises the composed account controller's play-session jobs against a fresh database per test:
 * checking the open session, closing it by session or account, and listing sessions by terminal
 * and time range. NewSite rebuilds and seeds the database and sets SystemMode, and only then
 * composes the controller. Results are read through Single, which fails with the returned errors,
 * and AssertClosed confirms each close in the tables. The last tests cover refusals: unknown
 * accounts, a second close, range validation codes and account id 0 under each system mode.
 */
using System;
using System.Linq;
using Bralavia.Business.Account.Adapters;
using Bralavia.Business.Account.Adapters.Controllers;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Core.UseCases.Interfaces;
using Xunit;

namespace Bralavia.Tests
{
    /// <summary>
    /// The play-session jobs through the composed controller. Account 1 (credit) has session 100
    /// open on terminal T-01; account 2 (cash) played session 101 there, closed; 102 is older and
    /// 103 is on another terminal. Account 3 has no session.
    /// </summary>
    public class PlaySessionTests
    {
        /// <summary>
        /// Session 100 is the only one with status 0 and no finish time. Session 101 lasts 90
        /// minutes. The Credit and Cash range filters below select accounts 1 and 2, whose
        /// AC_CREDIT_CASH_TYPE is 3 and 4.
        /// </summary>
        private const string Seed = @"
            INSERT INTO ACCOUNTS (AC_ACCOUNT_ID, AC_EXTERNAL_REFERENCE, AC_HOLDER_NAME, AC_CREDIT_CASH_TYPE, AC_CURRENT_TERMINAL_ID, AC_CURRENT_PLAY_SESSION_ID) VALUES
                (1, 'EXT-1', 'Ana Ruiz', 3, 10, 100),
                (2, 'EXT-2', 'Luis Mora', 4, NULL, NULL),
                (3, 'EXT-3', 'Eva Sanz', 4, NULL, NULL);
            INSERT INTO TERMINALS (TE_TERMINAL_ID, TE_NAME, TE_PROVIDER_ID) VALUES (10, 'T-01', 'PROV-A'), (11, 'T-02', 'PROV-B');
            INSERT INTO PLAY_SESSIONS (PS_PLAY_SESSION_ID, PS_ACCOUNT_ID, PS_TERMINAL_ID, PS_STATUS, PS_STARTED, PS_FINISHED,
                                       PS_TOTAL_CASH_IN, PS_TOTAL_CASH_OUT, PS_PLAYED_AMOUNT, PS_WON_AMOUNT, PS_PLAYED_COUNT, PS_WON_COUNT) VALUES
                (100, 1, 10, 0, '2024-03-01 10:00:00', NULL, 500, 0, 300, 120, 60, 12),
                (101, 2, 10, 1, '2024-03-01 09:00:00', '2024-03-01 10:30:00', 200, 150, 400, 350, 80, 20),
                (102, 1, 10, 1, '2024-02-20 09:00:00', '2024-02-20 10:00:00', 100, 0, 100, 0, 10, 0),
                (103, 2, 11, 1, '2024-03-01 11:00:00', '2024-03-01 12:00:00', 100, 0, 100, 0, 10, 0);";

        /// <summary>
        /// SystemMode defaults to '0', which the system-mode checks treat as cashless.
        /// </summary>
        private static AccountController NewSite(string systemMode = "0")
        {
            TestDatabase.Create();
            TestDatabase.Execute(Seed);
            TestDatabase.Execute("INSERT INTO GENERAL_PARAMS VALUES ('Site', 'SystemMode', '" + systemMode + "')");

            return AccountComposition.CreateAccountController();
        }

        /// <summary>
        /// Puts each error's code and value into the failure message so a refused call shows why,
        /// then requires exactly one value.
        /// </summary>
        private static T Single<T>(IRequestResult<T> result)
        {
            Assert.True(result.Success, string.Join("; ", result.Errors.Select(e => e.Code + " " + e.Value)));

            return Assert.Single(result.Values);
        }

        /// <summary>
        /// A closed session must have status 3, the given reason and a finish time. The account's
        /// current session and terminal must both be cleared to NULL.
        /// </summary>
        private static void AssertClosed(long playSessionId, long accountId, string reason)
        {
            Assert.Equal(3L, TestDatabase.Scalar("SELECT PS_STATUS FROM PLAY_SESSIONS WHERE PS_PLAY_SESSION_ID = " + playSessionId));
            Assert.Equal(reason, TestDatabase.Scalar("SELECT PS_CLOSE_REASON FROM PLAY_SESSIONS WHERE PS_PLAY_SESSION_ID = " + playSessionId));
            Assert.NotEqual(DBNull.Value, TestDatabase.Scalar("SELECT PS_FINISHED FROM PLAY_SESSIONS WHERE PS_PLAY_SESSION_ID = " + playSessionId));
            Assert.Equal(DBNull.Value, TestDatabase.Scalar("SELECT AC_CURRENT_PLAY_SESSION_ID FROM ACCOUNTS WHERE AC_ACCOUNT_ID = " + accountId));
            Assert.Equal(DBNull.Value, TestDatabase.Scalar("SELECT AC_CURRENT_TERMINAL_ID FROM ACCOUNTS WHERE AC_ACCOUNT_ID = " + accountId));
        }

        [Fact]
        public void CheckInternalGivesTheOpenSessionOrSessionZero()
        {
            var controller = NewSite();
            // The figures come from session 100's row; CanBeClosed is true for this open session.
            var session = Single(controller.CheckOpenedPlaySessionInternal(new CheckOpenedPlaySessionInternalInDto { AccountId = 1 }));

            Assert.Equal(100, session.SessionId);
            Assert.Equal(10, session.TerminalId);
            Assert.Equal("T-01", session.TerminalName);
            Assert.Equal(new[] { 500m, 0m, 300m, 120m }, new[] { session.TotalIn, session.TotalOut, session.PlayedAmount, session.WonAmount });
            Assert.Equal(PlaySessionStatus.Opened, session.SessionStatus);
            Assert.True(session.CanBeClosed);
            Assert.Equal(new DateTime(2024, 3, 1, 10, 0, 0), session.SessionDatetime);

            // An account with no open session still succeeds, answering session id 0 for that
            // account.
            var none = Single(controller.CheckOpenedPlaySessionInternal(new CheckOpenedPlaySessionInternalInDto { AccountId = 3 }));
            Assert.Equal(0, none.SessionId);
            Assert.Equal(3, none.AccountId);
        }

        [Fact]
        public void CheckExternalFindsTheAccountByItsReference()
        {
            // The reference EXT-1 resolves to account 1 and then to its open session 100.
            var session = Single(NewSite().CheckOpenedPlaySessionExternal(new CheckOpenedPlaySessionExternalInDto { ExternalAccountId = "EXT-1" }));

            Assert.Equal("EXT-1", session.ExternalAccountId);
            Assert.Equal(1, session.AccountId);
            Assert.Equal(100, session.SessionId);
        }

        [Fact]
        public void CloseByPlaySessionIdClosesItAndFreesTheAccount()
        {
            // Closing by session id finds account 1 through the session row.
            var closed = Single(NewSite().CloseCurrentPlaySessionByPlaySessionId(
                new CloseCurrentPlaySessionByPlaySessionIdInDto { PlaySessionId = 100, ReasonClosePlaySession = "Stuck" }));

            Assert.Equal((1L, 100L, "Stuck"), (closed.AccountId, closed.PlaySessionId, closed.ReasonClosePlaySession));
            AssertClosed(100, 1, "Stuck");
        }

        [Fact]
        public void CloseByAccountIdInternalClosesItsOpenSession()
        {
            // Closing by account id picks the account's current session 100.
            var closed = Single(NewSite().CloseCurrentPlaySessionByAccountIdInternal(
                new CloseCurrentPlaySessionByAccountIdInternalInDto { AccountId = 1, ReasonClosePlaySession = "Player left" }));

            Assert.Equal((1L, 100L, "Player left"), (closed.AccountId, closed.PlaySessionId, closed.ReasonClosePlaySession));
            AssertClosed(100, 1, "Player left");
        }

        [Fact]
        public void CloseByAccountIdExternalClosesItsOpenSession()
        {
            var closed = Single(NewSite().CloseCurrentPlaySessionByAccountIdExternal(
                new CloseCurrentPlaySessionByAccountIdExternalInDto { ExternalAccountId = "EXT-1", ReasonClosePlaySession = "Host" }));

            Assert.Equal(("EXT-1", 1L, 100L), (closed.ExternalAccountId, closed.AccountId, closed.PlaySessionId));
            AssertClosed(100, 1, "Host");
        }

        [Fact]
        public void RangeListsTheTerminalsSessionsWithTheirFigures()
        {
            // The window is the whole day of sessions 100 and 101 on T-01. Session 102 started
            // earlier and 103 ran on T-02, so neither appears.
            var rows = NewSite().GetPlaySessionsByRange(new GetPlaySessionsByRangeInDto
            {
                Terminal = "T-01",
                StartDate = new DateTime(2024, 3, 1),
                EndDate = new DateTime(2024, 3, 1, 23, 59, 59),
                AccountType = AccountType.All
            });

            Assert.True(rows.Success);
            // Session 101, started at 09:00, is listed before session 100, started at 10:00.
            Assert.Equal(new[] { "2", "1" }, rows.Values.Select(r => r.AccountId));
            var row = rows.Values.First();
            Assert.Equal(("10", "T-01", "PROV-A", "Luis Mora", "Closed"), (row.TerminalId, row.TerminalName, row.Provider, row.AccountHolder, row.SessionStatus));
            // Duration is finish minus start: 09:00 to 10:30.
            Assert.Equal("01:30:00", row.Duration);
            // NetWinTotal is played minus won, 400 - 350 = 50; AverageBetPerPlay is played over
            // plays, 400 / 80 = 5.
            Assert.Equal(new[] { 200m, 150m, 400m, 350m, 50m, 5m }, new[] { row.TotalIn, row.TotalOut, row.TotalPlayed, row.TotalWon, row.NetWinTotal, row.AverageBetPerPlay });
            Assert.Equal((80, 20), (row.NumberOfPlays, row.NumberOfWins));
            Assert.Equal(0m, row.HandpaysAmount);
        }

        [Theory]
        [InlineData(AccountType.Credit, new[] { "1" })]
        [InlineData(AccountType.Cash, new[] { "2" })]
        public void RangeFiltersByTheAccountsKind(AccountType type, string[] accounts)
        {
            // The window covers sessions 100 and 101 but starts after 102, so each kind matches
            // one account.
            var rows = NewSite().GetPlaySessionsByRange(new GetPlaySessionsByRangeInDto
            {
                Terminal = "T-01", StartDate = new DateTime(2024, 2, 25), EndDate = new DateTime(2024, 3, 2), AccountType = type
            });

            Assert.Equal(accounts, rows.Values.Select(r => r.AccountId));
        }

        [Theory]
        [InlineData(2, 1, AccountType.All, "6")]
        [InlineData(1, 2, AccountType.Personal, "5")]
        public void RangeRefusesWithTheValidatorsCode(int startDay, int endDay, AccountType type, string code)
        {
            // A validation failure comes back as the result's single error, carrying the
            // validator's code, with no rows.
            var result = NewSite().GetPlaySessionsByRange(new GetPlaySessionsByRangeInDto
            {
                Terminal = "T-01", StartDate = new DateTime(2024, 3, startDay), EndDate = new DateTime(2024, 3, endDay), AccountType = type
            });

            Assert.Equal(code, Assert.Single(result.Errors).Code);
            Assert.Empty(result.Values);
        }

        [Fact]
        public void UnknownAccountsAreRefused()
        {
            var controller = NewSite();

            // Unknown internal ids and unknown references give different messages, the same for
            // check and close.
            Assert.Equal("AccountId data was not found.",
                Assert.Single(controller.CheckOpenedPlaySessionInternal(new CheckOpenedPlaySessionInternalInDto { AccountId = 999 }).Errors).Value);
            Assert.Equal("AccountId data was not found.",
                Assert.Single(controller.CloseCurrentPlaySessionByAccountIdInternal(new CloseCurrentPlaySessionByAccountIdInternalInDto { AccountId = 999, ReasonClosePlaySession = "x" }).Errors).Value);
            Assert.Equal("External account data was not found.",
                Assert.Single(controller.CheckOpenedPlaySessionExternal(new CheckOpenedPlaySessionExternalInDto { ExternalAccountId = "NOPE" }).Errors).Value);
            Assert.Equal("External account data was not found.",
                Assert.Single(controller.CloseCurrentPlaySessionByAccountIdExternal(new CloseCurrentPlaySessionByAccountIdExternalInDto { ExternalAccountId = "NOPE", ReasonClosePlaySession = "x" }).Errors).Value);
        }

        [Fact]
        public void ClosingTwiceIsRefusedTheSecondTime()
        {
            var controller = NewSite();
            var byId = new CloseCurrentPlaySessionByPlaySessionIdInDto { PlaySessionId = 100, ReasonClosePlaySession = "First" };
            // The first close succeeds and frees account 1.
            Assert.True(controller.CloseCurrentPlaySessionByPlaySessionId(byId).Success);

            byId.ReasonClosePlaySession = "Second";
            var again = controller.CloseCurrentPlaySessionByPlaySessionId(byId);
            var byAccount = controller.CloseCurrentPlaySessionByAccountIdInternal(
                new CloseCurrentPlaySessionByAccountIdInternalInDto { AccountId = 1, ReasonClosePlaySession = "Second" });

            // Session 100 is no longer open and account 1 has no current session, so both second
            // attempts fail with code 1.
            Assert.Equal("1", Assert.Single(again.Errors).Code);
            Assert.Equal("1", Assert.Single(byAccount.Errors).Code);
            // The failed attempts leave the first reason in place.
            Assert.Equal("First", TestDatabase.Scalar("SELECT PS_CLOSE_REASON FROM PLAY_SESSIONS WHERE PS_PLAY_SESSION_ID = 100"));
        }

        /// <summary>
        /// Account id 0 is the virtual account of the system cashier's terminal (named after this
        /// machine) in TITO and Mico 3, and refused in cashless and Mico 2.
        /// </summary>
        [Theory]
        [InlineData("0", false)]
        [InlineData("1", true)]
        [InlineData("2", false)]
        [InlineData("3", true)]
        public void ZeroAccountIdUnderEachSystemMode(string systemMode, bool usesVirtualAccount)
        {
            var controller = NewSite(systemMode);
            // The rows are added after the controller is built and are still found, so account 0
            // is resolved at call time.
            TestDatabase.Execute("INSERT INTO ACCOUNTS (AC_ACCOUNT_ID, AC_HOLDER_NAME) VALUES (50, 'Virtual');" +
                                 "INSERT INTO TERMINALS (TE_TERMINAL_ID, TE_NAME, TE_VIRTUAL_ACCOUNT_ID) VALUES (12, '" + Environment.MachineName + "', 50);" +
                                 "INSERT INTO PLAY_SESSIONS (PS_PLAY_SESSION_ID, PS_ACCOUNT_ID, PS_TERMINAL_ID, PS_STARTED) VALUES (104, 50, 12, '2024-03-01 08:00:00')");

            var check = controller.CheckOpenedPlaySessionInternal(new CheckOpenedPlaySessionInternalInDto { AccountId = 0 });
            var close = controller.CloseCurrentPlaySessionByAccountIdInternal(
                new CloseCurrentPlaySessionByAccountIdInternalInDto { AccountId = 0, ReasonClosePlaySession = "x" });

            // Check and close take the same path: either both resolve to account 50 and session
            // 104, or both refuse with the same message.
            if (usesVirtualAccount)
            {
                Assert.Equal((50L, 104L), (Single(check).AccountId, Single(check).SessionId));
                Assert.Equal((50L, 104L), (Single(close).AccountId, Single(close).PlaySessionId));
            }
            else
            {
                Assert.Equal("AccountId value must be greater than 0 in Cashless/Mico 2.", Assert.Single(check.Errors).Value);
                Assert.Equal("AccountId value must be greater than 0 in Cashless/Mico 2.", Assert.Single(close.Errors).Value);
            }
        }
    }
}
