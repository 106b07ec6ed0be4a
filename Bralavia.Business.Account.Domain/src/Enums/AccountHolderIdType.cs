namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// The values have gaps (20–22, 204–212); choose new numbers outside the ranges already used.
    /// </summary>
    public enum AccountHolderIdType
    {
        Unknown = 0, Rfc = 1, Curp = 2, Other = 20, Passport = 21, DriverLicense = 22,
        UsGovernmentCard = 204, UsCoastGuardCard = 205, TribalCitizenshipCard = 206, UsMilitaryId = 207, ConcealedWeaponLicense = 208, ResidenceCard = 209,
        GreenCard = 210, ReentryPermit = 211, CertificateOfNaturalization = 212
    }
}
