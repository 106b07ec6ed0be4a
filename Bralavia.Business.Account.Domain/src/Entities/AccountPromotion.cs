/*
 * Gives TypePromotionData an account-specific type name and adds no members.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    using Bralavia.Business.Account.Domain.Enums;

    public class AccountPromotion : TypePromotionData
    {
    }
}
