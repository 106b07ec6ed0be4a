/*
 * Reports only whether the account validation succeeded, as a single flag.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class OutputValidateAccount
    {
        public bool Success { get; set; }
    }
}
