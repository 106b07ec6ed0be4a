/*
 * Gender filter choices for promotions; NotSet is zero, so it is the default value.
 */
namespace Bralavia.Business.Account.Domain.Enums
{
    public enum PromotionGenderFilter
    {
        NotSet = 0,
        Men = 1,
        Women = 2
    }
}
