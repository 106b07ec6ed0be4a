namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The account answered by GetAccountById.
    /// </summary>
    public class GetAccountByIdOutDto : AccountDto
    {
    }
}
