/*
 * Defines the money breakdown of an account. AccountBalanceBase carries every amount and flag, and
 * AccountBalance and AccountBalanceEgm add nothing, giving two distinct types with the same shape.
 * The base constructor is protected, so only these subclasses can be created, and a balance can
 * nest two EGM balances of the same shape.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class AccountBalance : AccountBalanceBase
    {
    }

    public class AccountBalanceBase
    {
        public decimal Redeemable { get; set; }
        public decimal PromoRedeemable { get; set; }
        public decimal PromoNotRedeemable { get; set; }
        public decimal Reserved { get; set; }
        public bool ReservedDiscounted { get; set; }
        public bool ModeReserved { get; set; }
        public bool ModeReservedChanged { get; set; }
        public bool GetOnlyReserved { get; set; }
        public decimal BucketNonRedeemableCredit { get; set; }
        public decimal BucketRedeemableCredit { get; set; }
        public decimal CustodyProvision { get; set; }
        public decimal OperationChipsSalesRemainingAmount { get; set; }
        public decimal AccountChipsSalesRemainingAmount { get; set; }
        /// <summary>
        /// TotalRedeemable, TotalNotRedeemable and TotalBalance are stored values, not sums of the
        /// fields above, so whoever fills them must keep them consistent.
        /// </summary>
        public decimal TotalRedeemable { get; set; }
        public decimal TotalNotRedeemable { get; set; }
        public decimal TotalBalance { get; set; }
        /// <summary>
        /// Builds a new instance on every read, so a caller may change the returned object without
        /// affecting the next Zero.
        /// </summary>
        public static AccountBalance Zero => new AccountBalance();
        public AccountBalanceEgm BalanceEgm { get; set; }
        public AccountBalanceEgm BalanceEgmReservedFbm { get; set; }
        public bool IsEnableRoundingSaleChips { get; set; }
        protected AccountBalanceBase()
        {
            ReservedDiscounted = false;
            OperationChipsSalesRemainingAmount = decimal.Zero;
            GetOnlyReserved = false;
        }
        public decimal TotalPayable { get; set; }
        public decimal TotalTax { get; set; }
    }
    public class AccountBalanceEgm : AccountBalanceBase
    {

    }
}
