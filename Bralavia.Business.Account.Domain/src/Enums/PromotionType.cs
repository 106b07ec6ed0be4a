/*
 * Promotion kinds, each with an explicit integer value so the number given to each kind stays
 * fixed. Unknown is -1 rather than zero, so a default-initialized PromotionType reads as Manual,
 * not Unknown.
 */
namespace Bralavia.Business.Account.Domain.Enums
{
    public enum PromotionType
    {
        Unknown = -1,
        Manual = 0,
        PerPointsNotRedeemable = 1,
        AutomaticPerRechargeCoverCoupon = 2,
        AutomaticPerPrize = 3,
        PeriodicPerLevel = 4,
        PeriodicPerLevelAndMinPlayed = 5,
        PeriodicPerBirthday = 6,
        AutomaticPerRechargePrizeCoupon = 7,
        PerPointsRedeemable = 8,
        Preassigned = 9,
        ExternalNonRedeem = 10,
        AutomaticPerRechargeWithCurrencyExchange = 11,
        ExternalRedeem = 12,
        AutomaticCashDeskDrawLoserNr = 13,
        AutomaticCashDeskDrawLoserRe = 14,
        AutomaticCashDeskDrawWinnerNr = 15,
        AutomaticCashDeskDrawWinnerRe = 16,
        AutomaticCashDeskDrawPlayerSaidNo = 17,
        AutomaticCashDeskDrawServerDown = 18,
        AutomaticCashDeskDrawWinnerNr2InKind = 19,
        AutomaticCashDeskDrawLoserNr2InKind = 20,
        AutomaticCashDeskDrawPlaySessionWinnerNrHidden = 21,
        AutomaticCashDeskDrawWinnerReInKind = 22,
        AutomaticBucketNrCredit = 23,
        AutomaticBucketReCredit = 24,
        AutomaticPrizePayout = 25,
        AutomaticPrizePayoutAndRecharge = 26,
        AutomaticPrizePctRecharge = 27,
        BonusSpinReward = 28,
        BonusSpinPlay = 29,
        BonusSpinCashback = 30,
        /// <summary>
        /// The values jump from 30 to 101, and the restricted external kinds form their own block
        /// from 101 to 109. Casting an integer in the gap, such as 31 or 100, gives a PromotionType
        /// value with no name.
        /// </summary>
        ExternalNonRedeemRestricted01 = 101,
        ExternalNonRedeemRestricted02 = 102,
        ExternalNonRedeemRestricted03 = 103,
        ExternalNonRedeemRestricted04 = 104,
        ExternalNonRedeemRestricted05 = 105,
        ExternalNonRedeemRestricted06 = 106,
        ExternalNonRedeemRestricted07 = 107,
        ExternalNonRedeemRestricted08 = 108,
        ExternalNonRedeemRestricted09 = 109
    }
}
