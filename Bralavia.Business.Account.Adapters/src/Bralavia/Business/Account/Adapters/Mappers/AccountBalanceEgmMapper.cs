/*
 * Converts the WELVOLIA multi-promo balance into the domain AccountBalanceEgm, one direction only,
 * by copying each field to its renamed counterpart. AccountBalanceMapper calls it for both EGM
 * sub-balances of a balance. A null input gives a freshly constructed object, so those nested
 * properties of the domain balance are never left null.
 */
using Bralavia.Business.Account.Domain.Entities;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class AccountBalanceEgmMapper
    {
        public AccountBalanceEgm MapDomainAccountBalanceEgm(WELVOLIA.Common.MultiPromos.AccountBalance accountBalance)
        {
            // Null gives an empty object rather than null, holding whatever the parameterless
            // constructor sets, so callers can read its properties without a check.
            if (accountBalance == null) return new AccountBalanceEgm();

            return new AccountBalanceEgm
            {
                AccountChipsSalesRemainingAmount = accountBalance.Account_ChipsSalesRemainingAmount,
                BucketNonRedeemableCredit = accountBalance.BucketNRCredit,
                BucketRedeemableCredit = accountBalance.BucketRECredit,
                CustodyProvision = accountBalance.CustodyProvision,
                GetOnlyReserved = accountBalance.GetOnlyReserved,
                ModeReserved = accountBalance.ModeReserved,
                ModeReservedChanged = accountBalance.ModeReservedChanged,
                OperationChipsSalesRemainingAmount = accountBalance.Operation_ChipsSalesRemainingAmount,
                PromoNotRedeemable = accountBalance.PromoNotRedeemable,
                PromoRedeemable = accountBalance.PromoRedeemable,
                Redeemable = accountBalance.Redeemable,
                Reserved = accountBalance.Reserved,
                ReservedDiscounted = accountBalance.ReservedDiscounted,
                TotalBalance = accountBalance.TotalBalance,
                TotalNotRedeemable = accountBalance.TotalNotRedeemable,
                TotalRedeemable = accountBalance.TotalRedeemable
            };
        }
    }
}
