/*
 * Reasons a recharge can fail, numbered from 1, so no member equals zero and a default-initialized
 * RechargeErrorCode has no named value. ErrorGeneric at 1 is the catch-all code.
 */
namespace Bralavia.Business.Account.Domain.Enums
{
    public enum RechargeErrorCode
    {
        ErrorGeneric = 1,
        
        ErrorAmlRechargeNotAuthorized = 2,

        ErrorGenerateCashDeskDrawExternal = 3,

        ErrorInsertCashDeskDrawExternalDb = 4,

        ErrorInsertCashDeskDrawDb = 5,

        ErrorCashDeskDrawConfiguration = 6,

        /// <summary>
        /// No member has the value 7: the numbering goes from 6 straight to 8, so casting 7 gives
        /// an unnamed code.
        /// </summary>
        ErrorPrizeTooBig = 8,

        ErrorRechargeLimitExceeded = 9,

        ErrorNoteAcceptorWithCageDisabled = 10,

        ErrorDailyRechargeLimitExceeded = 11,

        ErrorAccountGlobalMaxAllowedCashInCountExceeded = 12,

        ErrorAccountGlobalMaxAllowedCashInAmountExceeded = 13,

        ErrorAccountDailyMaxAllowedCashInCountExceeded = 14,

        ErrorAccountDailyMaxAllowedCashInAmountExceeded = 15,

        ErrorRechargeOutGamingDay = 16,

        ErrorAccountMinAllowedCashInAmountFallShort = 17,

        ErrorRechargeWithWitholding = 18,

        ErrorRechargeWithCashDeskDrawEnabled = 19,

        ErrorRechargeWithCashClosed = 20,

        ErrorRechargeWithCreditLine = 21
    }
}
