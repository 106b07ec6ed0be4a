namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// Preview is 0 and so is the default.
    /// </summary>
    public enum PrintMode
    {
        Preview = 0,
        Print = 1
    }
}
