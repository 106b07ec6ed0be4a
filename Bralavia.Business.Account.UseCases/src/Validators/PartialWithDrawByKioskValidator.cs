/*
 * Checks a kiosk partial withdrawal request, starting with the cashier session. Validate first has
 * the account services load cashier session info and fails if none is available. It then checks,
 * in order, the kiosk code, provider, track data and amount. Each step runs only while IsValid
 * holds, so the earliest failure is reported. Every failure uses code "1".
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Validators;
using Bralavia.Core.UseCases.Entities;
using System;

namespace Bralavia.Business.Account.UseCases.Validators
{
    public class PartialWithDrawByKioskValidator : BaseValidator
    {
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IGeneralParamServices _generalParamServices;
        private readonly PartialWithDrawByKioskRequest _inDto;
            
        public PartialWithDrawByKioskValidator(
            IAccountCommonServices accountCommonServices,
            IGeneralParamServices generalParamServices,
            PartialWithDrawByKioskRequest inDto)
        {
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException(nameof(accountCommonServices));
            _generalParamServices = generalParamServices ?? throw new ArgumentNullException(nameof(generalParamServices));
            _inDto = inDto ?? throw new ArgumentNullException(nameof(inDto));
        }
        public override bool Validate()
        {

            // The cashier session is checked before any request field, so a missing session is
            // reported even when the input is also bad.
            if (IsValid) ValidateCashierSessionInfo();

            if (IsValid) ValidateKioskCode();

            if (IsValid) ValidateProviderName();

            if (IsValid) ValidateTrackdata();

            if (IsValid) ValidateAmountInformation();

            return IsValid;
        }

        private void ValidateKioskCode()
        {
            // Only -1 and positive kiosk codes pass. For example, 0 and -3 both fail.
            if (_inDto.KioskCode < -1 || _inDto.KioskCode == 0)
            {
                ErrorMessage = new MessageError { Code = "1", Value = "Kiosk code must be a positive number or -1 (default kiosk for beldera)" };
            }
        }

        private void ValidateProviderName()
        {
            // A provider of null, empty or only whitespace fails.
            if (string.IsNullOrWhiteSpace(_inDto.Provider))
            {
                ErrorMessage = new MessageError { Code = "1", Value = "Provider name must have a value" };
            }
        }

        private void ValidateTrackdata()
        {
            // Track data must contain at least one non-whitespace character.
            if (string.IsNullOrWhiteSpace(_inDto.TrackData))
            {
                ErrorMessage = new MessageError { Code = "1", Value = "Trackdata must have a value" };
            }
        }

        private void ValidateAmountInformation()
        {
            // Amounts of 0 or less fail.
            if (_inDto.Amount <= 0)
            {
                ErrorMessage = new MessageError { Code = "1", Value = "Amount value must be greater than 0." };
                return;
            }
        }

        private void ValidateCashierSessionInfo()
        {
            // This fills CashierSessionInfo on the shared service instance. It must run before the
            // property is read below, and the loaded value stays on the service for later users.
            _accountCommonServices.FillCashierSessionInfo();

            if (_accountCommonServices.CashierSessionInfo == null)
            {
                ErrorMessage = new MessageError() { Code = "1", Value = "CashierSessionInfo data was not found." };
            }
        }
    }
}
