/*
 * Converts account balances in both directions between the domain AccountBalance and the WELVOLIA
 * multi-promo AccountBalance, copying each field to its renamed counterpart. The
 * external-to-domain overload also builds the two EGM sub-balances through a shared
 * AccountBalanceEgmMapper and fills the totals, payable and tax. The domain-to-external overload
 * assigns none of those, so mapping out and back is not a full copy. Both overloads turn a null
 * input into an empty object instead of null.
 */
using WELVOLIA.Common.MultiPromos;
using Bralavia.Business.Account.Domain.Entities;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class AccountBalanceMapper
    {
        /// <summary>
        /// Created once in the constructor and reused for every call that needs an EGM sub-balance.
        /// </summary>
        private readonly AccountBalanceEgmMapper _accountBalanceEgmMapper;

        public AccountBalanceMapper()
        {
            _accountBalanceEgmMapper = new AccountBalanceEgmMapper();
        }

        public WELVOLIA.Common.MultiPromos.AccountBalance MapAccountBalance(Bralavia.Business.Account.Domain.Entities.AccountBalance accountBalance)
        {
            // A null domain balance gives a default WELVOLIA balance, so CardData built by
            // AccountMapper from an account without a balance still gets a non-null
            // AccountBalance.
            if (accountBalance == null) return new WELVOLIA.Common.MultiPromos.AccountBalance();
            // The constructor receives the three redeemable amounts, and the initializer then sets
            // the same three properties again. Initializers run after the constructor body, so the
            // property setters have the last word on those values.
            return new WELVOLIA.Common.MultiPromos.AccountBalance(accountBalance.Redeemable, accountBalance.PromoRedeemable,
                accountBalance.PromoNotRedeemable)
            {
                Account_ChipsSalesRemainingAmount = accountBalance.AccountChipsSalesRemainingAmount,
                BucketNRCredit = accountBalance.BucketNonRedeemableCredit,
                BucketRECredit = accountBalance.BucketRedeemableCredit,
                CustodyProvision = accountBalance.CustodyProvision,
                GetOnlyReserved = accountBalance.GetOnlyReserved,
                ModeReserved = accountBalance.ModeReserved,
                ModeReservedChanged = accountBalance.ModeReservedChanged,
                Operation_ChipsSalesRemainingAmount = accountBalance.OperationChipsSalesRemainingAmount,
                PromoNotRedeemable = accountBalance.PromoNotRedeemable,
                PromoRedeemable = accountBalance.PromoRedeemable,
                Redeemable = accountBalance.Redeemable,
                Reserved = accountBalance.Reserved,
                ReservedDiscounted = accountBalance.ReservedDiscounted
            };
        }

        public Bralavia.Business.Account.Domain.Entities.AccountBalance
            MapAccountBalance(WELVOLIA.Common.MultiPromos.AccountBalance accountBalance)
        {
            // A null source gives an empty domain balance, and neither EGM sub-balance is built in
            // that case.
            if (accountBalance == null) return new Bralavia.Business.Account.Domain.Entities.AccountBalance();

            // IsEnableRoundingSaleChips is always false here, whatever the source holds.
            // BalanceEgm and BalanceEgmReservedFbm come from the EGM mapper, which returns an
            // empty object for a null source sub-balance, so neither is null in the result.
            return new Bralavia.Business.Account.Domain.Entities.AccountBalance
            {
                AccountChipsSalesRemainingAmount = accountBalance.Account_ChipsSalesRemainingAmount,
                BucketNonRedeemableCredit = accountBalance.BucketNRCredit,
                BucketRedeemableCredit = accountBalance.BucketRECredit,
                CustodyProvision = accountBalance.CustodyProvision,
                GetOnlyReserved = accountBalance.GetOnlyReserved,
                IsEnableRoundingSaleChips = false,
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
                TotalRedeemable = accountBalance.TotalRedeemable,
                BalanceEgm = _accountBalanceEgmMapper.MapDomainAccountBalanceEgm(accountBalance.BalanceEGM),
                BalanceEgmReservedFbm =
                    _accountBalanceEgmMapper.MapDomainAccountBalanceEgm(accountBalance.BalanceEGMReservedFBM),
                TotalPayable = accountBalance.TotalPayable,
                TotalTax = accountBalance.TotalTax
            };
        }
    }
}
