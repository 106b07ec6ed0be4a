namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// Draw00 is 0 and so is the default.
    /// </summary>
    public enum DrawConfiguration
    {
        Draw00 = 0,
        Draw01 = 1,
        Draw02 = 2
    }
}
