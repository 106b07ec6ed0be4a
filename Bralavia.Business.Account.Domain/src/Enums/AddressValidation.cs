namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// ManualEntry is 0 and so is the default.
    /// </summary>
    public enum AddressValidation
    {
        ManualEntry = 0, Validated = 1, ValidationSkipped = 2
    }
}
