namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The account answered by GetAccountByTrackData.
    /// </summary>
    public class GetAccountByTrackDataOutDto : GetAccountByIdOutDto
    {
    }
}
