namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// Default (0) differs from both Yes and No, so an unset value is not treated as No.
    /// </summary>
    public enum ParticipateInCashDeskDraw
    {
        Default = 0,
        Yes = 1,
        No = 2
    }
}
