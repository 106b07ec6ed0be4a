using Bralavia.Business.Account.Domain.Enums;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// How many promotions of one credit type an account holds.
    /// </summary>
    public class NumberOfAccountPromoCreditTypeDto
    {
        public AccountPromoCreditType AccountPromoCreditType { get; set; }
        public int NumberOf { get; set; }
    }
}
