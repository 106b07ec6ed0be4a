namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of ParticipateInCashDeskDraw: the same members and values.
    /// </summary>
    public enum ParticipateInCashDeskDrawDto
    {
        Default = 0,
        Yes = 1,
        No = 2
    }
}
