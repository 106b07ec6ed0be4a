namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of AddressValidation: the same members and values.
    /// </summary>
    public enum AddressValidationDto
    {
        ManualEntry = 0,
        Validated = 1,
        ValidationSkipped = 2
    }
}
