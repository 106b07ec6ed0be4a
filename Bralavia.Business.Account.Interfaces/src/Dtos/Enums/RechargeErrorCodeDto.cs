/*
 * Names the reasons a recharge can fail, each with its own number.
 */
namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of RechargeErrorCode: the same members and values.
    /// </summary>
    public enum RechargeErrorCodeDto
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 names no member and cannot be mistaken for
        /// ErrorGeneric.
        /// </summary>
        ErrorGeneric = 1,
        ErrorAmlRechargeNotAuthorized = 2,
        ErrorGenerateCashDeskDrawExternal = 3,
        ErrorInsertCashDeskDrawExternalDb = 4,
        ErrorInsertCashDeskDrawDb = 5,
        ErrorCashDeskDrawConfiguration = 6,
        /// <summary>
        /// 7 is skipped, so casting 7 gives an unnamed value.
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
