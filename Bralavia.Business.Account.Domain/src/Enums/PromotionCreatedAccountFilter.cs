/*
 * Ways a promotion can filter accounts by their creation date. NotSet is zero, so a
 * default-initialized field reads as NotSet.
 */
namespace Bralavia.Business.Account.Domain.Enums
{
    public enum PromotionCreatedAccountFilter
    {
        NotSet = 0,
        WorkingDayOnly = 1,
        WorkingDaysIncluded = 2,
        AnniversaryWholeMonth = 3,
        AnniversaryDayOnly = 4
    }
}
