/*
 * Tests the multi-site center. A center database marks itself as center and maps a site id to a
 * URL, and the center controller sends account calls to whatever answers at that URL. The working
 * case runs a SiteServer over a second database on a free local port. The error cases use an
 * unmapped site id, or a mapped port where nothing listens.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Bralavia.Business.Account.Adapters;
using Bralavia.Business.Common.Interfaces.Dtos;
using Bralavia.Database;
using Bralavia.Stubs;
using Xunit;

namespace Bralavia.Tests
{
    public class MultiSiteTests
    {
        [Fact]
        public void CenterForwardsToTheSiteThatOwnsTheAccount()
        {
            // The site database is created first and its connection string kept, because
            // CreateCenter then creates another database that becomes the current one.
            string siteDatabase = "Data Source=" + TestDatabase.Create();
            TestDatabase.Execute("INSERT INTO ACCOUNTS (AC_ACCOUNT_ID, AC_TRACK_DATA, AC_HOLDER_NAME, AC_RE_BALANCE) VALUES (5, '00420000000005', 'Site Holder', 30)");
            int port = FreePort();
            CreateCenter(42, port);
            var center = AccountComposition.CreateMultiSiteAccountController();

            // The server is disposed at the end of the block, once the calls are done.
            using (var site = new SiteServer(siteDatabase))
            {
                site.Start(port);
                var account = center.GetAccountById(new WebRequestInDto { SiteId = 42, Arguments = "{\"accountId\":5}" });
                var recharge = center.RechargeAccountBalance(new WebRequestInDto
                {
                    SiteId = 42,
                    Arguments = "{\"accountId\":5,\"data\":{\"amount\":20,\"operationCode\":1}}"
                });

                Assert.True(account.Success, string.Join("; ", account.Errors.Select(e => e.Value)));
                Assert.Equal("00420000000005", account.Values.Single().TrackData);
                Assert.True(recharge.Success, string.Join("; ", recharge.Errors.Select(e => e.Value)));
                Assert.Equal(HttpStatusCode.OK, recharge.HttpStatusCode);
                // Recharging 20 onto the seeded 30 gives 50 on the site.
                Assert.Equal(50m, recharge.Values.Single().FinalBalance.Redeemable);
            }

            // The center database has no account 5, so the change exists only in the site
            // database. The next read sees it after WGDB.ConnectionString points back there.
            Assert.Null(TestDatabase.Scalar("SELECT AC_RE_BALANCE FROM ACCOUNTS WHERE AC_ACCOUNT_ID = 5"));
            WGDB.ConnectionString = siteDatabase;
            Assert.Equal(50m, Convert.ToDecimal(TestDatabase.Scalar("SELECT AC_RE_BALANCE FROM ACCOUNTS WHERE AC_ACCOUNT_ID = 5")));
        }

        /// <summary>
        /// Site 99 has no URL parameter and gives NotFound. Site 42 is mapped to a free port with
        /// no server and gives ServiceUnavailable.
        /// </summary>
        [Theory]
        [InlineData(99, HttpStatusCode.NotFound)]
        [InlineData(42, HttpStatusCode.ServiceUnavailable)]
        public void UnknownOrSilentSiteGivesAnErrorResult(int siteId, HttpStatusCode status)
        {
            CreateCenter(42, FreePort());
            var center = AccountComposition.CreateMultiSiteAccountController();

            var result = center.GetAccountById(new WebRequestInDto { SiteId = siteId, Arguments = "{\"accountId\":5}" });

            Assert.False(result.Success);
            Assert.Equal(status, result.HttpStatusCode);
            Assert.Empty(result.Values);
        }

        private static void CreateCenter(int siteId, int port)
        {
            TestDatabase.Create();
            TestDatabase.Execute("INSERT INTO GENERAL_PARAMS VALUES ('MultiSite', 'IsCenter', '1'), "
                + "('MultiSite', 'Site." + siteId + ".Url', 'http://127.0.0.1:" + port + "')");
        }

        /// <summary>
        /// Binding to port 0 lets the system choose an unused port. The listener is stopped at once
        /// so the port is free for the site server, or stays silent.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            return port;
        }
    }
}
