/*
 * Tests undoing the latest recharge through the composed account controller, each test on a fresh
 * SQLite database. Seed builds the database and controller, Recharge posts a recharge and reads
 * back its operation id, and each test then undoes it and checks the answer, the voucher HTML and
 * the ACCOUNTS and ACCOUNT_OPERATIONS rows. Undo status 1 marks an undone operation and status 2
 * marks the row that undoes it, and AO_UNDO_OPERATION_ID links the two both ways.
 * TestDatabase.Create repoints the shared WGDB connection string, which is why parallel test runs
 * are disabled for the assembly.
 */
using System;
using System.Net;
using Bralavia.Business.Account.Adapters;
using Bralavia.Business.Account.Adapters.Controllers;
using Bralavia.Business.Account.Interfaces.Dtos;
using Bralavia.Business.Account.Interfaces.Dtos.Enums;
using Xunit;

namespace Bralavia.Tests
{
    /// <summary>
    /// UndoLastOperation and UndoLastOperationByTrackData through the composed controller over a
    /// fresh database: account 10 (track data 1234...10, redeemable 50, max devolution 50), the
    /// system user granted Undo (functionality 1).
    /// </summary>
    public class UndoTests
    {
        private const string TrackData = "12340000000010";

        private static AccountController Seed()
        {
            TestDatabase.Create();
            TestDatabase.Execute(@"
                INSERT INTO GENERAL_PARAMS VALUES ('Site', 'Identifier', '1234');
                INSERT INTO ACCOUNTS (AC_ACCOUNT_ID, AC_TRACK_DATA, AC_HOLDER_NAME, AC_RE_BALANCE, AC_MAX_DEVOLUTION)
                    VALUES (10, '12340000000010', 'Ana Patron', 50, 50);
                INSERT INTO GUI_USER_PERMISSIONS (GUP_USER_ID, GUP_FUNCTIONALITY) VALUES (1, 1);");

            return AccountComposition.CreateAccountController();
        }

        private static long Recharge(AccountController controller, OperationCodeDto code, decimal amount)
        {
            var result = controller.RechargeAccountBalance(10, new RechargeInDto { OperationCode = code, Amount = amount });
            Assert.True(result.Success);

            // The recharge's row is taken to be the one with the highest AO_OPERATION_ID. This
            // holds because each test starts from an empty ACCOUNT_OPERATIONS table.
            return Convert.ToInt64(TestDatabase.Scalar("SELECT MAX(AO_OPERATION_ID) FROM ACCOUNT_OPERATIONS"));
        }

        private static decimal Number(string sql)
        {
            // Convert.ToDecimal turns a null scalar into 0, so a query that finds no row reads as
            // zero instead of throwing.
            return Convert.ToDecimal(TestDatabase.Scalar(sql));
        }

        private static UndoOperationInDto Undo(OperationCodeDto code)
        {
            return new UndoOperationInDto { OperationCode = code };
        }

        [Fact]
        public void UndoLastOperationGivesTheRechargeBack()
        {
            AccountController controller = Seed();
            long rechargeId = Recharge(controller, OperationCodeDto.AccountPromoConsumeCredit, 100);
            // The seeded 50 plus the recharged 100 gives 150.
            Assert.Equal(150m, Number("SELECT AC_RE_BALANCE FROM ACCOUNTS WHERE AC_ACCOUNT_ID = 10"));

            var result = controller.UndoLastOperation(10, Undo(OperationCodeDto.AccountPromoConsumeCredit));

            Assert.True(result.Success);
            string html = Assert.Single(Assert.Single(result.Values).VoucherList).VoucherHtml;
            Assert.Contains("of operation " + rechargeId, html);
            Assert.Contains("-100.00", html);
            // The undo takes the 100 back, so the balance goes from 150 to 50. The max devolution
            // stays at its seeded 50.
            Assert.Equal((50m, 50m), (Number("SELECT AC_RE_BALANCE FROM ACCOUNTS WHERE AC_ACCOUNT_ID = 10"),
                                      Number("SELECT AC_MAX_DEVOLUTION FROM ACCOUNTS WHERE AC_ACCOUNT_ID = 10")));
            // The recharge row must now carry undo status 1, and its AO_UNDO_OPERATION_ID names
            // the row that undid it.
            long undoId = Convert.ToInt64(TestDatabase.Scalar("SELECT AO_UNDO_OPERATION_ID FROM ACCOUNT_OPERATIONS WHERE AO_UNDO_STATUS = 1 AND AO_OPERATION_ID = " + rechargeId));
            // There are exactly two rows, the recharge and its undo. The undo row has status 2 and
            // a delta of -100, and it points back at the recharge.
            Assert.Equal((2m, -100m, (decimal)rechargeId),
                         (Number("SELECT COUNT(*) FROM ACCOUNT_OPERATIONS"),
                          Number("SELECT AO_RE_DELTA FROM ACCOUNT_OPERATIONS WHERE AO_UNDO_STATUS = 2 AND AO_OPERATION_ID = " + undoId),
                          Number("SELECT AO_UNDO_OPERATION_ID FROM ACCOUNT_OPERATIONS WHERE AO_OPERATION_ID = " + undoId)));
        }

        [Fact]
        public void UndoLastOperationByTrackDataGivesTheRechargeBack()
        {
            AccountController controller = Seed();
            Recharge(controller, OperationCodeDto.AccountPromoConsumeCredit, 30);

            var result = controller.UndoLastOperationByTrackData(TrackData, Undo(OperationCodeDto.AccountPromoConsumeCredit));

            Assert.True(result.Success);
            Assert.NotEmpty(Assert.Single(result.Values).VoucherList);
            Assert.Equal(50m, Number("SELECT AC_RE_BALANCE FROM ACCOUNTS WHERE AC_ACCOUNT_ID = 10"));
            // Exactly one row is marked undone, so the lookup by track data found account 10's
            // recharge.
            Assert.Equal(1m, Number("SELECT COUNT(*) FROM ACCOUNT_OPERATIONS WHERE AO_UNDO_STATUS = 1"));
        }

        /// <summary>
        /// Each case sets up one refusal: no recharge at all; a recharge under CashAdvance, which
        /// account 10 may not use for undo; the user's Undo permission deleted after the recharge;
        /// or the balance cut to 30, below the 100 to give back.
        /// </summary>
        [Theory]
        [InlineData(false, OperationCodeDto.AccountPromoConsumeCredit, null, "There is no operation left to undo.")]
        [InlineData(true, OperationCodeDto.CashAdvance, null, "El CodeOperation: CashAdvance no está habilitado para su uso con el AccountId: 10")]
        [InlineData(true, OperationCodeDto.AccountPromoConsumeCredit, "DELETE FROM GUI_USER_PERMISSIONS",
            "El usuario no tiene permisos para realizar la acción de anular la operación : the user SYS-SYSTEM is not granted the functionality Undo.")]
        [InlineData(true, OperationCodeDto.AccountPromoConsumeCredit, "UPDATE ACCOUNTS SET AC_RE_BALANCE = 30",
            "The account balance is not enough to undo the operation.")]
        public void UndoRefusalsAnswerTheirMessageAndWriteNothing(bool recharge, OperationCodeDto code, string sqlAfterRecharge, string message)
        {
            AccountController controller = Seed();
            if (recharge)
            {
                Recharge(controller, code, 100);
            }
            if (sqlAfterRecharge != null)
            {
                TestDatabase.Execute(sqlAfterRecharge);
            }
            // The balance is read after the tampering SQL, so the check compares against the state
            // the undo actually saw.
            decimal balance = Number("SELECT AC_RE_BALANCE FROM ACCOUNTS WHERE AC_ACCOUNT_ID = 10");

            var result = controller.UndoLastOperation(10, Undo(code));

            Assert.False(result.Success);
            Assert.Equal(HttpStatusCode.NoContent, result.HttpStatusCode);
            Assert.Equal(message, Assert.Single(result.Errors).Value);
            Assert.Equal(balance, Number("SELECT AC_RE_BALANCE FROM ACCOUNTS WHERE AC_ACCOUNT_ID = 10"));
            // No row with a nonzero undo status shows the refusal neither marked the recharge nor
            // wrote an undo row.
            Assert.Equal(0m, Number("SELECT COUNT(*) FROM ACCOUNT_OPERATIONS WHERE AO_UNDO_STATUS <> 0"));
        }
    }
}
