/*
 * The play-session part of AccountCommonServices, over the legacy PlaySessions calls. Both
 * open-session checks go through CheckOpenedPlaySession; the external one first turns the external
 * reference into an account id. Closes go through CloseOpenedPlaySession and then
 * ClosePlaySession, which runs the manual close in its own transaction, and each public close
 * reports success through a nonzero id in its response. The range query maps each library row into
 * a display record with derived duration, net win and average bet.
 */
using System;
using System.Collections.Generic;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Database;
using WELVOLIA.Common;

namespace Bralavia.Business.Account.Adapters.Services
{
    public partial class AccountCommonServices
    {
        /// <summary>
        /// The account's open play session; SessionId 0 when it has none.
        /// </summary>
        public bool CheckOpenedPlaySessionInternal(CheckOpenedPlaySessionInternalRequest checkOpenedPlaySessionsInternalRequest, out CheckOpenedPlaySessionInternalResponse result)
        {
            // True with SessionId 0 when the lookup worked and found no open session; false only
            // when the lookup itself failed.
            return CheckOpenedPlaySession(checkOpenedPlaySessionsInternalRequest.AccountId, out result);
        }

        /// <summary>
        /// As the internal check, for the account of that external reference; false when no
        /// account has it.
        /// </summary>
        public bool CheckOpenedPlaySessionExternal(CheckOpenedPlaySessionExternalRequest checkOpenedPlaySessionsExternalRequest, out CheckOpenedPlaySessionExternalResponse result)
        {
            CheckOpenedPlaySessionInternalResponse opened;

            // Created before the lookup, so the caller gets the ExternalAccountId back even when
            // the method returns false.
            result = new CheckOpenedPlaySessionExternalResponse { ExternalAccountId = checkOpenedPlaySessionsExternalRequest.ExternalAccountId };

            var accountId = Accounts.GetAccountIdSearchedByReferenceId(checkOpenedPlaySessionsExternalRequest.ExternalAccountId);
            // -1 marks an unknown reference and skips the session lookup. An account with no open
            // session still passes this test, so the fields below are copied at their defaults.
            if (accountId == -1 || !CheckOpenedPlaySession(accountId, out opened))
            {
                return false;
            }

            // Copied field by field, so any field added to the internal response must also be
            // copied here.
            result.SessionId = opened.SessionId;
            result.AccountId = opened.AccountId;
            result.TerminalId = opened.TerminalId;
            result.TerminalName = opened.TerminalName;
            result.TotalIn = opened.TotalIn;
            result.TotalOut = opened.TotalOut;
            result.PlayedAmount = opened.PlayedAmount;
            result.WonAmount = opened.WonAmount;
            result.SessionStatus = opened.SessionStatus;
            result.CanBeClosed = opened.CanBeClosed;
            result.SessionDatetime = opened.SessionDatetime;

            return true;
        }

        /// <summary>
        /// The response echoes the request. AccountId is the closed session's account, and 0, which
        /// returns false, when the session was not open or the close failed.
        /// </summary>
        public bool CloseCurrentPlaySessionByPlaySessionId(CloseCurrentPlaySessionByPlaySessionIdRequest closeCurrentPlaySessionByPlaySessionIdRequest, out CloseCurrentPlaySessionByPlaySessionIdResponse result)
        {
            result = new CloseCurrentPlaySessionByPlaySessionIdResponse
            {
                PlaySessionId = closeCurrentPlaySessionByPlaySessionIdRequest.PlaySessionId,
                ReasonClosePlaySession = closeCurrentPlaySessionByPlaySessionIdRequest.ReasonClosePlaySession
            };
            result.AccountId = ClosePlaySession(result.PlaySessionId, result.ReasonClosePlaySession);

            return result.AccountId != 0;
        }

        public bool CloseCurrentPlaySessionByAccountIdInternal(CloseCurrentPlaySessionByAccountIdInternalRequest closeCurrentPlaySessionByAccountIdInternalRequest, out CloseCurrentPlaySessionByAccountIdInternalResponse result)
        {
            result = new CloseCurrentPlaySessionByAccountIdInternalResponse
            {
                AccountId = closeCurrentPlaySessionByAccountIdInternalRequest.AccountId,
                ReasonClosePlaySession = closeCurrentPlaySessionByAccountIdInternalRequest.ReasonClosePlaySession
            };
            // 0 when the account had no open session or its close failed, and either case returns
            // false.
            result.PlaySessionId = CloseOpenedPlaySession(result.AccountId, result.ReasonClosePlaySession);

            return result.PlaySessionId != 0;
        }

        public bool CloseCurrentPlaySessionByAccountIdExternal(CloseCurrentPlaySessionByAccountIdExternalRequest closeCurrentPlaySessionByAccountIdExternalRequest, out CloseCurrentPlaySessionByAccountIdExternalResponse result)
        {
            // The resolved AccountId is stored in the response before the close is attempted, so
            // the caller sees it whether or not anything was closed.
            result = new CloseCurrentPlaySessionByAccountIdExternalResponse
            {
                ExternalAccountId = closeCurrentPlaySessionByAccountIdExternalRequest.ExternalAccountId,
                AccountId = Accounts.GetAccountIdSearchedByReferenceId(closeCurrentPlaySessionByAccountIdExternalRequest.ExternalAccountId),
                ReasonClosePlaySession = closeCurrentPlaySessionByAccountIdExternalRequest.ReasonClosePlaySession
            };
            result.PlaySessionId = CloseOpenedPlaySession(result.AccountId, result.ReasonClosePlaySession);

            return result.PlaySessionId != 0;
        }

        /// <summary>
        /// The sessions of the terminal started between the two dates, of every account (All) or
        /// of the accounts of the requested Credit/Cash kind. Figures no table holds stay zero.
        /// </summary>
        public bool GetPlaySessionsByRange(GetPlaySessionsByRangeRequest getPlaySessionsByRangeRequest, out GetPlaySessionsByRangeResponse result)
        {
            result = new GetPlaySessionsByRangeResponse();

            // All means no credit/cash filter. Any other type is passed as the enum's integer
            // value for the library to match.
            var creditCashType = getPlaySessionsByRangeRequest.Type == AccountType.All ? (int?)null : (int)getPlaySessionsByRangeRequest.Type;
            List<PlaySessions.PlaySessionData> sessions = PlaySessions.DB_GetPlaySessionsByRange(getPlaySessionsByRangeRequest.Terminal,
                                                                                                  getPlaySessionsByRangeRequest.StartDate,
                                                                                                  getPlaySessionsByRangeRequest.EndDate,
                                                                                                  creditCashType);
            // Null means the query failed. An empty list is still success and gives an empty
            // result.
            if (sessions == null)
            {
                return false;
            }

            foreach (var session in sessions)
            {
                // An open session lasts until now.
                var duration = (session.Finished == DateTime.MinValue ? DateTime.Now : session.Finished) - session.Started;

                // Duration is whole hours padded to two digits plus minutes and seconds: 26 h 5
                // min 3 s gives "26:05:03" and 3 min gives "00:03:00". Net win is played minus
                // won, for example 100 − 60 = 40. The average bet is played over plays, rounded to
                // 2 places: 100 over 3 plays gives 33.33, and 0 plays give 0 instead of dividing
                // by zero.
                result.playSessionsByRanges.Add(new PlaySessionsByRange
                {
                    TerminalId = session.TerminalId.ToString(),
                    Provider = session.ProviderId,
                    TerminalName = session.TerminalName,
                    SessionStarted = session.Started,
                    SessionFinished = session.Finished,
                    Duration = ((long)duration.TotalHours).ToString("00") + duration.ToString(@"\:mm\:ss"),
                    SessionStatus = session.Status.ToString(),
                    AccountId = session.AccountId.ToString(),
                    AccountHolder = session.AccountHolder,
                    TotalIn = session.TotalCashIn,
                    TotalOut = session.TotalCashOut,
                    TotalPlayed = session.PlayedAmount,
                    TotalWon = session.WonAmount,
                    NetWinTotal = session.PlayedAmount - session.WonAmount,
                    NumberOfPlays = session.PlayedCount,
                    NumberOfWins = session.WonCount,
                    AverageBetPerPlay = session.PlayedCount == 0 ? 0 : Math.Round(session.PlayedAmount / session.PlayedCount, 2)
                });
            }

            return true;
        }

        /// <summary>
        /// Shared by both checks. The response carries the account id even when the lookup fails.
        /// </summary>
        private static bool CheckOpenedPlaySession(long accountId, out CheckOpenedPlaySessionInternalResponse result)
        {
            PlaySessions.PlaySessionData session;

            result = new CheckOpenedPlaySessionInternalResponse { AccountId = accountId };

            if (!PlaySessions.DB_GetOpenedPlaySession(accountId, out session))
            {
                return false;
            }

            // A null session after a successful lookup means nothing is open, so SessionId stays 0
            // and the method still returns true.
            if (session != null)
            {
                result.SessionId = session.PlaySessionId;
                result.TerminalId = session.TerminalId;
                result.TerminalName = session.TerminalName;
                result.TotalIn = session.TotalCashIn;
                result.TotalOut = session.TotalCashOut;
                result.PlayedAmount = session.PlayedAmount;
                result.WonAmount = session.WonAmount;
                result.SessionStatus = session.Status;
                // Only a session in the Opened state is reported as closable.
                result.CanBeClosed = session.Status == PlaySessionStatus.Opened;
                result.SessionDatetime = session.Started;
            }

            return true;
        }

        /// <summary>
        /// Closes the account's open play session and gives its id; 0 when none was closed.
        /// </summary>
        private static long CloseOpenedPlaySession(long accountId, string reason)
        {
            PlaySessions.PlaySessionData session;

            // The checks short-circuit in order: a failed lookup, no open session, then a failed
            // close each give 0.
            if (!PlaySessions.DB_GetOpenedPlaySession(accountId, out session) || session == null
                || ClosePlaySession(session.PlaySessionId, reason) == 0)
            {
                return 0;
            }

            // Returns the session's id, unlike ClosePlaySession, which returns the account id.
            return session.PlaySessionId;
        }

        /// <summary>
        /// Closes the open session by hand in one transaction and gives its account id; 0 when it
        /// is not open.
        /// </summary>
        private static long ClosePlaySession(long playSessionId, string reason)
        {
            long accountId;

            using (var trx = new DB_TRX())
            {
                // The close and the Commit use the same transaction. The failure path returns
                // before Commit is reached.
                if (!PlaySessions.DB_CloseManually(playSessionId, reason, out accountId, trx.SqlTransaction))
                {
                    return 0;
                }
                trx.SqlTransaction.Commit();
            }

            // Set by DB_CloseManually only on the path that committed.
            return accountId;
        }
    }
}
