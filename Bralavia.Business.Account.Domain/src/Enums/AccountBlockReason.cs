using System;

namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// A flags enum: reasons combine bitwise, for example FromCashier | MaxBalance = 0x300. Keep
    /// every new value a single unused bit.
    /// </summary>
    [Flags]
    public enum AccountBlockReason
    {
        /// <summary>
        /// Also the result of checking for no reason at all.
        /// </summary>
        None = 0x00000000,
        FromCashier = 0x00000100,
        MaxBalance = 0x00000200,
        AbandonedCard = 0x00000400,
        FromGui = 0x00000800,
        MaxPinFailures = 0x00001000,
        Import = 0x00002000,
        ExternalSystem = 0x00004000,
        HolderLevelDowngrade = 0x00008000,
        HolderLevelUpgrade = 0x00010000,
        ExternalSystemCancelled = 0x00020000,
        ExternalAml = 0x00040000,
        Intrusion = 0x00080000,
        InactivePlaySession = 0x00100000,
        C2GoInternal = 0x00200000,
        C2GoExternalUser = 0x00400000,
        BlackList = 0x00800000,
        C2GoExternalSystem = 0x01000000,
        EMAIL_VALIDATION = 0x02000000,
        READ_ONLY = 0x08000000,
        RESERVED = 0x40000000,
    }
}
