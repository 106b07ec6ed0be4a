/*
 * Runs the play-session range validator over one request per row and checks both its answer and
 * the error code it stores.
 */
using System;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Business.Account.UseCases.Validators;
using Xunit;

namespace Bralavia.Tests
{
    public class PlaySessionRangeValidatorTests
    {
        /// <summary>
        /// Day 0 stands for a missing date (DateTime.MinValue). Codes seen: 1 for no terminal, 2
        /// for no start, 3 for no end, 5 for a type other than All, Credit or Cash, and 6 for a
        /// start after the end. Equal start and end days pass.
        /// </summary>
        [Theory]
        [InlineData("T-01", 1, 2, AccountType.All, null)]
        [InlineData("T-01", 2, 2, AccountType.Credit, null)]
        [InlineData("T-01", 1, 2, AccountType.Cash, null)]
        [InlineData(null, 1, 2, AccountType.All, "1")]
        [InlineData("T-01", 0, 2, AccountType.All, "2")]
        [InlineData("T-01", 1, 0, AccountType.All, "3")]
        [InlineData("T-01", 3, 2, AccountType.All, "6")]
        [InlineData("T-01", 1, 2, AccountType.Personal, "5")]
        [InlineData("T-01", 1, 2, (AccountType)99, "5")]
        public void RangeRulesGiveTheirErrorCodes(string terminal, int startDay, int endDay, AccountType type, string expectedCode)
        {
            GetPlaySessionsByRangeRequest request = new GetPlaySessionsByRangeRequest
            {
                Terminal = terminal,
                StartDate = startDay == 0 ? DateTime.MinValue : new DateTime(2024, 3, startDay),
                EndDate = endDay == 0 ? DateTime.MinValue : new DateTime(2024, 3, endDay),
                Type = type
            };
            GetPlaySessionByRangeValidator validator = new GetPlaySessionByRangeValidator(request);

            // Validate must return true exactly when no error message is set.
            Assert.Equal(expectedCode == null, validator.Validate());
            Assert.Equal(expectedCode, validator.ErrorMessage?.Code);
        }
    }
}
