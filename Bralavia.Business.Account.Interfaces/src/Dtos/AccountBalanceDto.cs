/*
 * Holds an account balance as settable values with no logic of its own. Totals such as
 * TotalBalance are stored, not computed from the other members. Two nested instances of the same
 * type carry the EGM balances.
 */
namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// An account balance; also carries the EGM balances of an account balance.
    /// </summary>
    public class AccountBalanceDto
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
        public decimal TotalRedeemable { get; set; }
        public decimal TotalNotRedeemable { get; set; }
        public decimal TotalBalance { get; set; }
        /// <summary>
        /// The type is recursive: this member is null until set, and the nested instance has its
        /// own BalanceEgm, so code that walks the chain must stop at a null.
        /// </summary>
        public AccountBalanceDto BalanceEgm { get; set; }
        public AccountBalanceDto BalanceEgmReservedFbm { get; set; }
        public bool IsEnableRoundingSaleChips { get; set; }
        public decimal TotalPayable { get; set; }
        public decimal TotalTax { get; set; }
    }
}
