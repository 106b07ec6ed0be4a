/*
 * Lists the kinds of identity document an account holder can present.
 */
namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of AccountHolderIdType: the same members and values.
    /// </summary>
    public enum AccountHolderIdTypeDto
    {
        Unknown = 0,
        Rfc = 1,
        Curp = 2,
        /// <summary>
        /// The values jump from 2 to 20 and then to 204, so the members are not contiguous, and
        /// casting any number in a gap gives an unnamed value.
        /// </summary>
        Other = 20,
        Passport = 21,
        DriverLicense = 22,
        UsGovernmentCard = 204,
        UsCoastGuardCard = 205,
        TribalCitizenshipCard = 206,
        UsMilitaryId = 207,
        ConcealedWeaponLicense = 208,
        ResidenceCard = 209,
        GreenCard = 210,
        ReentryPermit = 211,
        CertificateOfNaturalization = 212
    }
}
