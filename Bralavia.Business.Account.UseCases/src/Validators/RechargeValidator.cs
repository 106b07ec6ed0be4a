/*
 * Checks a recharge and fills in the data it needs, writing the results onto the Recharge object.
 * Validate loads the account by AccountId, then the system cashier session, and then builds the
 * redeemable amount. Each later step runs only while IsValid holds. Each found value is stored on
 * the recharge, so after a successful Validate the object carries Account, CashierSessionInfo and
 * RedeemableAmountToAdd. A missing value stops the chain with its own message.
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Business.Common.Domain.Entities;
using Bralavia.Business.Common.UseCases.Validators;
using Bralavia.Core.UseCases.Entities;
using System;

namespace Bralavia.Business.Account.UseCases.Validators
{
    public class RechargeValidator : BaseValidator
    {
        private readonly IAccountCommonServices _accountCommonServices;
        private readonly IAccountRepository _accountRepository;
        private readonly Recharge _recharge;

        public RechargeValidator(
            IAccountCommonServices accountCommonServices,
            IAccountRepository accountRepository,
            Recharge recharge)
        {
            _accountCommonServices = accountCommonServices ?? throw new ArgumentNullException(nameof(accountCommonServices));
            _accountRepository = accountRepository ?? throw new ArgumentNullException(nameof(accountRepository));
            _recharge = recharge ?? throw new ArgumentNullException(nameof(recharge));
        }

        public override bool Validate()
        {
            // Loading the account runs first and is not gated on IsValid.
            FillAccount();  
            
            if (IsValid) FillCashierSessionInfo(); 
            
            if (IsValid) FillAmount();

            return IsValid;
        }

        private void FillAccount()
        {
            Domain.Entities.Account account = _accountRepository.GetCardData(_recharge.AccountId);

            if (account != null)
            {
                // The loaded account is attached to the recharge so later processing does not need
                // to fetch it again.
                _recharge.Account = account;
                return;
            }

            ErrorMessage = new MessageError() { Code = "1", Value = "Account data was not found." };
            return;
        }

        private void FillCashierSessionInfo()
        {
            Common.Domain.Entities.CashierSessionInfo cashierSession = _accountCommonServices.GetSystemCashierSessionInfo();

            if (cashierSession != null)
            {
                // The system cashier session is attached to the recharge for use after validation.
                _recharge.CashierSessionInfo= cashierSession;
                return;
            }

            ErrorMessage = new MessageError() { Code = "1", Value = "CashierSessionInfo data was not found." };
            return;
        }

        private void FillAmount()
        {
            // Only positive amounts are converted. For example, an Amount of 50 becomes a Currency
            // with Decimal 50 and the service's NationalCurrency iso code, while 0 or less fails.
            if (_recharge.Amount > 0)
            {
                _recharge.RedeemableAmountToAdd = new Currency() { Decimal = _recharge.Amount, CurrencyIsoCode = _accountCommonServices.NationalCurrency };

                return;
            }
            else
            {
                ErrorMessage = new MessageError() { Code = "1", Value = "Amount data was not set." };
                return;
            }


        }
    }
}
