/*
 * Checks a kiosk withdrawal request before it is carried out, one rule at a time in a fixed order,
 * each run only while IsValid still holds. The cashier session is loaded into the shared common
 * services first; then the kiosk code, provider, track data and amount on the request are checked,
 * and a failure sets ErrorMessage with Code "1".
 */
using System;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Interfaces;
using Bralavia.Business.Common.UseCases.Validators;
using Bralavia.Core.UseCases.Entities;

namespace Bralavia.Business.Account.UseCases.Validators
{
    public class WithDrawByKioskValidator : BaseValidator
    {
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IGeneralParamServices _generalParamServices;
        private readonly WithDrawByKioskRequest _inDto;

        public WithDrawByKioskValidator(IAccountCommonServices accountCommonServices,
            IGeneralParamServices generalParamServices, 
            WithDrawByKioskRequest inDto)
        {
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException(nameof(accountCommonServices));
            _generalParamServices = generalParamServices ?? throw new ArgumentNullException(nameof(generalParamServices));
            _inDto = inDto ?? throw new ArgumentNullException(nameof(inDto));
        }

        public override bool Validate()
        {
            if (IsValid)
            {
                ValidateCashierSessionInfo();
            }

            if (IsValid)
            {
                ValidateKioskCode();
            }

            if (IsValid)
            {
                ValidateProviderName();
            }

            if (IsValid)
            {
                ValidateTrackdata();
            }

            if (IsValid)
            {
                ValidateAmountInformation();
            }

            return IsValid;
        }

        private void ValidateKioskCode()
        {
            // Accepts -1 and any positive code: -1 and 5 pass, while 0 and -2 fail.
            if (_inDto.KioskCode < -1 || _inDto.KioskCode == 0)
            {
                base.ErrorMessage = new MessageError { Code = "1", Value = "Kiosk code must be a positive number or -1 (default kiosk for beldera)" };
            }
        }

        private void ValidateProviderName()
        {
            // Null, empty and whitespace-only values fail; the track data check below follows the
            // same rule.
            if (string.IsNullOrWhiteSpace(_inDto.Provider))
            {
                base.ErrorMessage = new MessageError { Code = "1", Value = "Provider name must have a value" };
            }
        }

        private void ValidateTrackdata()
        {
            if (string.IsNullOrWhiteSpace(_inDto.TrackData))
            {
                base.ErrorMessage = new MessageError { Code = "1", Value = "Trackdata must have a value" };
            }
        }

        private void ValidateAmountInformation()
        {
            // Zero and negative amounts fail, so 1 passes and 0 does not.
            if (_inDto.Amount <= 0)
            {
                base.ErrorMessage = new MessageError { Code = "1", Value = "Amount value must be greater than 0." };
            }
        }

        private void ValidateCashierSessionInfo()
        {
            // The session is loaded into the common services object rather than the request, and
            // its CashierSessionInfo property is read back to see whether one was found.
            _accountCommonServices.FillCashierSessionInfo();
            if (_accountCommonServices.CashierSessionInfo == null)
            {
                base.ErrorMessage = new MessageError { Code = "1", Value = "CashierSessionInfo data was not found." };
            }
        }
    }
}
