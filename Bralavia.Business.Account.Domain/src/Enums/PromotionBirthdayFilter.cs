/*
 * Birthday filter choices for a promotion; NotSet is zero, so it is the default value.
 */
namespace Bralavia.Business.Account.Domain.Enums
{
    public enum PromotionBirthdayFilter
    {
        NotSet = 0,
        DayOnly = 1,
        WholeMonth = 2,
        AgeIncluded = 3,
        AgeExcluded = 4
    }
}
