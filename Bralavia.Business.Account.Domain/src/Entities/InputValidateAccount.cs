/*
 * Identifies an account by id, together with an email to validate it with.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class InputValidateAccount
    {
        public long AccountId { get; set; }
        public string Email { get; set; }
    }
}
