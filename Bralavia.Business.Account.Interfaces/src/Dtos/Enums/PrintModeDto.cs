namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of PrintMode: the same members and values.
    /// </summary>
    public enum PrintModeDto
    {
        Preview = 0,
        Print = 1
    }
}
