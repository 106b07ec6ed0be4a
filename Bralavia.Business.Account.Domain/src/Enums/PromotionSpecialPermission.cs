/*
 * Special-permission choices for a promotion; NotSet is zero, so it is the default value.
 */
namespace Bralavia.Business.Account.Domain.Enums
{
    public enum PromotionSpecialPermission
    {
        NotSet = 0,
        A = 1,
        B = 2
    }
}
