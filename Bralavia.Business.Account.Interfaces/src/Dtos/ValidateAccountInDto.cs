namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The request to validate an account by its e-mail.
    /// </summary>
    public class ValidateAccountInDto
    {
        public long AccountId { get; set; }
        public string Email { get; set; }
    }
}
