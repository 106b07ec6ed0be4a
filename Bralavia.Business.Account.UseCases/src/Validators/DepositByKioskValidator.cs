/*
 * Checks a kiosk deposit request field by field before the deposit is made. Validate runs four
 * checks in a fixed order, each only while IsValid holds, so the first failing field's message is
 * the one reported. The kiosk code must be positive or exactly -1. Provider and track data must
 * contain non-whitespace text, and the amount must be positive. Every failure uses code "1".
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Validators;
using Bralavia.Core.UseCases.Entities;
using System;


namespace Bralavia.Business.Account.UseCases.Validators
{
    public class DepositByKioskValidator : BaseValidator
    {
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IGeneralParamServices _generalParamServices;
        private readonly DepositByKioskRequest _inDto;

        public DepositByKioskValidator(
            IAccountCommonServices accountCommonServices,
            IGeneralParamServices generalParamServices,
            DepositByKioskRequest inDto)
        {
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException(nameof(accountCommonServices));
            _generalParamServices = generalParamServices ?? throw new ArgumentNullException(nameof(generalParamServices));
            _inDto = inDto ?? throw new ArgumentNullException(nameof(inDto));
        }
        public override bool Validate()
        {
            if (IsValid) ValidateKioskCode();
            if (IsValid) ValidateProviderName();
            if (IsValid) ValidateTrackdata();
            if (IsValid) ValidateAmountInformation();

            return IsValid;
        }

        private void ValidateKioskCode()
        {
            // Accepted kiosk codes are -1 and any positive value. For example, -1 and 5 pass,
            // while 0 and -2 fail.
            if (_inDto.KioskCode < -1 || _inDto.KioskCode == 0)
            {
                ErrorMessage = new MessageError { Code = "1", Value = "Kiosk code must be a positive number or -1 (default kiosk for beldera)" };
            }
        }

        private void ValidateProviderName()
        {
            // IsNullOrWhiteSpace rejects null, empty and spaces-only provider names.
            if (string.IsNullOrWhiteSpace(_inDto.Provider))
            {
                ErrorMessage = new MessageError { Code = "1", Value = "Provider name must have a value" };
            }
        }

        private void ValidateTrackdata()
        {
            // Track data made only of whitespace is rejected along with null and empty values.
            if (string.IsNullOrWhiteSpace(_inDto.TrackData))
            {
                ErrorMessage = new MessageError { Code = "1", Value = "Trackdata must have a value" };
            }
        }

        private void ValidateAmountInformation()
        {
            // Zero and negative amounts both fail, so the smallest accepted amount is anything
            // above 0.
            if (_inDto.Amount <= 0)
            {
                ErrorMessage = new MessageError { Code = "1", Value = "Amount value must be greater than 0." };
                return;
            }
        }
    }
}
