namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of DrawConfiguration: the same members and values.
    /// </summary>
    public enum DrawConfigurationDto
    {
        Draw00 = 0,
        Draw01 = 1,
        Draw02 = 2
    }
}
