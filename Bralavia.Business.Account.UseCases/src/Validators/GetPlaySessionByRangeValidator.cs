/*
 * Checks a request for play sessions in a date range on one terminal. Validate clears earlier
 * errors and then runs five checks in order, each only while IsValid holds. The order is terminal
 * name, start date, end date, date order and account type, and each check has its own error code.
 * The date-order check runs before the account-type check, so code 6 is reported before code 5.
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.UseCases.Interfaces.Validators;
using Bralavia.Business.Common.UseCases.Validators;
using Bralavia.Core.UseCases.Entities;
using System;


namespace Bralavia.Business.Account.UseCases.Validators
{
    public class GetPlaySessionByRangeValidator : BaseValidator, IGetPlaySessionByRangeValidator
    {
        public GetPlaySessionsByRangeRequest InDto { get; set; }


        public GetPlaySessionByRangeValidator(
            GetPlaySessionsByRangeRequest inDto)
        {
            // Unlike the other checks, the request is stored without a null check, and Validate
            // reads it directly.
            InDto = inDto;
        }

        public override bool Validate()
        {
            ErrorMessage = null;
            if (IsValid) ValidateTerminalName();
            if (IsValid) ValidateDateFrom();
            if (IsValid) ValidateDateTo();
            if (IsValid) ValidateDates();
            if (IsValid) ValidateAccountType();

            return IsValid;
        }

        private void ValidateTerminalName()
        {
            // Only null or empty terminal names fail, so a name made of spaces passes.
            if (string.IsNullOrEmpty(InDto.Terminal))
            {
                ErrorMessage = new MessageError { Code = "1", Value = "Terminal Name is required." };
            }
        }

        private void ValidateDateFrom()
        {
            // DateTime.MinValue is the default of DateTime, so a start date that was never set
            // fails here.
            if (InDto.StartDate == DateTime.MinValue)
            {
                ErrorMessage = new MessageError { Code = "2", Value = "Start Date is required." };
            }
        }

        private void ValidateDateTo()
        {
            // An end date left at its default of DateTime.MinValue fails with code 3.
            if (InDto.EndDate == DateTime.MinValue)
            {
                ErrorMessage = new MessageError { Code = "3", Value = "End Date is required." };
            }
        }

        private void ValidateAccountType()
        {
            // Enum fields can hold any integer cast to the type, so values other than All, Credit
            // and Cash fail.
            if (InDto.Type != Domain.Enums.AccountType.All
                && InDto.Type != Domain.Enums.AccountType.Credit
                && InDto.Type != Domain.Enums.AccountType.Cash)
            {
                ErrorMessage = new MessageError { Code = "5", Value = "Account Type is not valid." };
            }
        }
        private void ValidateDates()
        {
            // Equal start and end dates pass. This check runs only after both dates are known to
            // be set.
            if (InDto.StartDate > InDto.EndDate)
            {
                ErrorMessage = new MessageError { Code = "6", Value = "Start Date cannot be greater than End Date." };
            }
        }
    }
}
