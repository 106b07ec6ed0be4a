namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// Whether the account was validated.
    /// </summary>
    public class ValidateAccountOutDto
    {
        public bool Success { get; set; }
    }
}
