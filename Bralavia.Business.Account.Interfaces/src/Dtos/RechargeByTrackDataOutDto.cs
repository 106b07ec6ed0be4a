namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The result of a recharge by track data.
    /// </summary>
    public class RechargeByTrackDataOutDto : RechargeOutDto
    {
    }
}
