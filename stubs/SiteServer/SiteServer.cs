// STAND-IN: this program stands in for a site's account web service, the service that a
// multisite center's MultiSiteAccountController reaches (general param MultiSite/Site.<id>.Url).
// It is no part of the product: it answers each POST /<operation> by calling the real
// single-site AccountController over the site's own database and returning its result as JSON.
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;
using Bralavia.Business.Account.Adapters;
using Bralavia.Business.Account.Adapters.Controllers;
using Bralavia.Business.Account.Adapters.MultiSite;
using Bralavia.Business.Account.Interfaces;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Core.UseCases.Builders;
using Bralavia.Core.UseCases.Interfaces;
using Bralavia.Database;

namespace Bralavia.Stubs
{
    /// <summary>
    /// Listens on http://127.0.0.1:&lt;port&gt;/ and serves one request at a time. The body of a
    /// request is the JSON of <see cref="MultiSiteArguments"/>; the answer is always status 200
    /// with the JSON of the controller's IRequestResult (Values, Messages, Errors, HttpStatusCode).
    /// </summary>
    public class SiteServer : IDisposable
    {
        /// <summary>
        /// WGDB.ConnectionString is one setting per process: while a request runs it points at this
        /// site's database and is then put back, so a site can run inside a center's process (as
        /// the tests do) as long as the center waits for the answer.
        /// </summary>
        private static readonly object _databaseLock = new object();
        private readonly string _connectionString;
        private AccountController _controller;
        private HttpListener _listener;
        private Thread _thread;

        public SiteServer(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Usage: SiteServer &lt;port&gt;, with WGDB_CONNECTION naming the site's database
        /// (e.g. "Data Source=site.db"); a database without tables is first made from Schema.sql.
        /// </summary>
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port) || string.IsNullOrEmpty(WGDB.ConnectionString))
            {
                Console.Error.WriteLine("usage: SiteServer <port>   (site database: WGDB_CONNECTION)");

                return 2;
            }
            using (SqlConnection connection = WGDB.Connection())
            using (SqlCommand count = new SqlCommand("SELECT COUNT(*) FROM sqlite_master", connection))
            using (SqlCommand schema = new SqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")), connection))
            {
                if (Convert.ToInt64(count.ExecuteScalar()) == 0)
                {
                    schema.ExecuteNonQuery();
                }
            }

            using var stopped = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stopped.Set(); };
            using var server = new SiteServer(WGDB.ConnectionString);
            server.Start(port);
            Console.WriteLine("SiteServer listening on http://127.0.0.1:" + port + "/ (Ctrl+C stops it)");
            stopped.WaitOne();

            return 0;
        }

        public void Start(int port)
        {
            _controller = AccountComposition.CreateAccountController();
            _listener = new HttpListener();
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public void Stop()
        {
            _listener?.Close();
            _thread?.Join();
        }

        public void Dispose()
        {
            Stop();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return;
                }

                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                byte[] answer = Encoding.UTF8.GetBytes(Answer(context.Request.Url.AbsolutePath.Trim('/'), body));
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        private string Answer(string operation, string body)
        {
            lock (_databaseLock)
            {
                string previous = WGDB.ConnectionString;
                WGDB.ConnectionString = _connectionString;
                try
                {
                    return Call(operation, MultiSiteArguments.FromJson(body))
                        ?? Error(HttpStatusCode.NotFound, "Unknown operation '" + operation + "'.");
                }
                catch (JsonException ex)
                {
                    return Error(HttpStatusCode.BadRequest, ex.Message);
                }
                catch (Exception ex)
                {
                    return Error(HttpStatusCode.InternalServerError, ex.Message);
                }
                finally
                {
                    WGDB.ConnectionString = previous;
                }
            }
        }

        /// <summary>
        /// The 15 operations of IMultiSiteAccountController, each by the single-site method.
        /// </summary>
        private string Call(string operation, MultiSiteArguments arguments)
        {
            switch (operation)
            {
                case nameof(IMultiSiteAccountController.GetAccountById):
                    return Json(_controller.GetAccountById(arguments.AccountId));
                case nameof(IMultiSiteAccountController.GetAccountByTrackData):
                    return Json(_controller.GetAccountByTrackData(arguments.TrackData));
                case nameof(IMultiSiteAccountController.RechargeAccountBalance):
                    return Json(_controller.RechargeAccountBalance(arguments.AccountId, arguments.DataAs<RechargeInDto>()));
                case nameof(IMultiSiteAccountController.RechargeAccountBalanceByTrackData):
                    return Json(_controller.RechargeAccountBalanceByTrackData(arguments.TrackData, arguments.DataAs<RechargeInDto>()));
                case nameof(IMultiSiteAccountController.UndoLastOperation):
                    return Json(_controller.UndoLastOperation(arguments.AccountId, arguments.DataAs<UndoOperationInDto>()));
                case nameof(IMultiSiteAccountController.UndoLastOperationByTrackData):
                    return Json(_controller.UndoLastOperationByTrackData(arguments.TrackData, arguments.DataAs<UndoOperationInDto>()));
                case nameof(IMultiSiteAccountController.WithdrawByKiosk):
                    return Json(_controller.WithdrawByKiosk(arguments.DataAs<WithDrawByKioskInDto>()));
                case nameof(IMultiSiteAccountController.PartialWithdrawByKiosk):
                    return Json(_controller.PartialWithdrawByKiosk(arguments.DataAs<PartialWithDrawByKioskInDto>()));
                case nameof(IMultiSiteAccountController.DepositByKiosk):
                    return Json(_controller.DepositByKiosk(arguments.DataAs<DepositByKioskInDto>()));
                case nameof(IMultiSiteAccountController.CheckOpenedPlaySessionInternal):
                    return Json(_controller.CheckOpenedPlaySessionInternal(arguments.DataAs<CheckOpenedPlaySessionInternalInDto>()));
                case nameof(IMultiSiteAccountController.CheckOpenedPlaySessionExternal):
                    return Json(_controller.CheckOpenedPlaySessionExternal(arguments.DataAs<CheckOpenedPlaySessionExternalInDto>()));
                case nameof(IMultiSiteAccountController.CloseCurrentPlaySessionByPlaySessionId):
                    return Json(_controller.CloseCurrentPlaySessionByPlaySessionId(arguments.DataAs<CloseCurrentPlaySessionByPlaySessionIdInDto>()));
                case nameof(IMultiSiteAccountController.CloseCurrentPlaySessionByAccountIdInternal):
                    return Json(_controller.CloseCurrentPlaySessionByAccountIdInternal(arguments.DataAs<CloseCurrentPlaySessionByAccountIdInternalInDto>()));
                case nameof(IMultiSiteAccountController.CloseCurrentPlaySessionByAccountIdExternal):
                    return Json(_controller.CloseCurrentPlaySessionByAccountIdExternal(arguments.DataAs<CloseCurrentPlaySessionByAccountIdExternalInDto>()));
                case nameof(IMultiSiteAccountController.GetPlaySessionsByRange):
                    return Json(_controller.GetPlaySessionsByRange(arguments.DataAs<GetPlaySessionsByRangeInDto>()));
                default:
                    return null;
            }
        }

        private static string Json<T>(IRequestResult<T> result)
        {
            return JsonSerializer.Serialize(result, MultiSiteArguments.JsonOptions);
        }

        private static string Error(HttpStatusCode status, string message)
        {
            var builder = new RequestResultBuilder<object>();
            builder.AddHttpStatusCode(status);
            builder.AddMessageError("1", message);

            return Json(builder.Create());
        }
    }
}
