/*
 * Checks shared helpers against a fresh database. It covers parameter lookups with caller
 * defaults, the system-mode checks that each accept one SystemMode value, and a transaction that
 * leaves nothing behind when disposed without a commit.
 */
using System.Data;
using System.Data.SqlClient;
using Bralavia.Database;
using WELVOLIA.Common;
using WELVOLIA.Common.TITO;
using Xunit;

namespace Bralavia.Tests
{
    public class LegacyCoreTests
    {
        [Fact]
        public void GeneralParamGivesStoredValueOrCallersDefault()
        {
            TestDatabase.Create();
            TestDatabase.Execute(@"INSERT INTO GENERAL_PARAMS (GP_GROUP_KEY, GP_SUBJECT_KEY, GP_KEY_VALUE) VALUES
                ('ExternalKiosk', 'Log.Mode', '99'),
                ('Cashier', 'Tax.OnPrize.1.Pct', '12.5'),
                ('Cashier', 'Tax.OnPrize.1.Name', 'Federal'),
                ('MultiSite', 'IsCenter', '1'),
                ('Cashier', 'PartialRedeem.Disabled', '0')");

            // Stored text is parsed to the requested type; '1' and '0' read as true and false.
            Assert.Equal(99, GeneralParam.GetInt32("ExternalKiosk", "Log.Mode", 1));
            Assert.Equal(12.5m, GeneralParam.GetDecimal("Cashier", "Tax.OnPrize.1.Pct", 0));
            Assert.Equal("Federal", GeneralParam.GetString("Cashier", "Tax.OnPrize.1.Name", "Tax1"));
            Assert.True(GeneralParam.GetBoolean("MultiSite", "IsCenter", false));
            Assert.False(GeneralParam.GetBoolean("Cashier", "PartialRedeem.Disabled", true));

            // Keys with no row return the caller's default, whatever that default is.
            Assert.Equal(1, GeneralParam.GetInt32("ExternalKiosk", "Log.Other", 1));
            Assert.Equal(0m, GeneralParam.GetDecimal("Cashier", "Tax.OnPrize.2.Pct", 0));
            Assert.Equal("Tax2", GeneralParam.GetString("Cashier", "Tax.OnPrize.2.Name", "Tax2"));
            Assert.True(GeneralParam.GetBoolean("CashDesk.Draw.02", "LetWithdrawalWithPendingDraw", true));
        }

        [Theory]
        [InlineData(null, true, false, false, false)]
        [InlineData("0", true, false, false, false)]
        [InlineData("1", false, true, false, false)]
        [InlineData("2", false, false, true, false)]
        [InlineData("3", false, false, false, true)]
        public void SystemModeAsEachCheckSeesIt(string systemMode, bool cashless, bool tito, bool mico2, bool mico3)
        {
            TestDatabase.Create();
            // With no SystemMode row the checks must behave as for '0': only the cashless check is
            // true.
            if (systemMode != null)
            {
                TestDatabase.Execute("INSERT INTO GENERAL_PARAMS VALUES ('Site', 'SystemMode', '" + systemMode + "')");
            }

            // Each row expects exactly one of the four checks to be true.
            Assert.Equal(cashless, Misc_Database.IsCashlessMode());
            Assert.Equal(tito, Utils.IsTitoMode());
            Assert.Equal(mico2, Utils.IsMico2());
            Assert.Equal(mico3, Utils.IsMico3());
        }

        [Fact]
        public void WriteInDbTrxNotCommittedLeavesNoRow()
        {
            TestDatabase.Create();

            // The transaction is disposed without a commit, so the insert must not survive.
            using (DB_TRX trx = new DB_TRX())
            {
                using (SqlCommand command = new SqlCommand("INSERT INTO ACCOUNTS (AC_EXTERNAL_REFERENCE) VALUES (@ref)", trx.SqlTransaction.Connection, trx.SqlTransaction))
                {
                    command.Parameters.Add("@ref", SqlDbType.NVarChar, 50).Value = "EXT-1";
                    command.ExecuteNonQuery();
                }
            }

            // Scalar hands the count back as a long, hence the long literal.
            Assert.Equal(0L, TestDatabase.Scalar("SELECT COUNT(*) FROM ACCOUNTS"));
            // -1 is the lookup's answer when no account carries the reference.
            Assert.Equal(-1L, Accounts.GetAccountIdSearchedByReferenceId("EXT-1"));
        }
    }
}
