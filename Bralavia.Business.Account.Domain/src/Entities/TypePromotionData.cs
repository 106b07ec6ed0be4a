using System;
using System.Data;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// Full promotion definition: schedule, player filters, rewards, spending limits and
    /// expiration.
    /// </summary>
    public class TypePromotionData
    {
        public Int64 Id { get; set; }

        public String Name { get; set; }

        public Boolean Enabled { get; set; }

        public PromotionSpecialPermission SpecialPermission { get; set; }

        public PromotionType Type { get; set; }

        public DateTime DateStart { get; set; }

        public DateTime DateFinish { get; set; }

        /// <summary>
        /// An Int32 holding the weekdays on which the promotion runs.
        /// </summary>
        public Int32 ScheduleWeekdays { get; set; }

        public Int32 Schedule1TimeFrom { get; set; }

        public Int32 Schedule1TimeTo { get; set; }

        /// <summary>
        /// The second time window applies only when Schedule2Enabled is true.
        /// </summary>
        public Boolean Schedule2Enabled { get; set; }

        public Int32 Schedule2TimeFrom { get; set; }

        public Int32 Schedule2TimeTo { get; set; }

        public PromotionGenderFilter GenderFilter { get; set; }

        public PromotionBirthdayFilter BirthdayFilter { get; set; }

        /// <summary>
        /// Typed as PromotionBirthdayFilter even though it is the age filter; AgeFrom and AgeTo
        /// give its range.
        /// </summary>
        public PromotionBirthdayFilter AgeFilter { get; set; }

        public Int32 AgeFrom { get; set; }

        public Int32 AgeTo { get; set; }

        public Int32 LevelFilter { get; set; }

        public PromotionFrequencyFilter FrequencyFilter { get; set; }

        public Currency MinCashIn { get; set; }

        public Currency MinCashInReward { get; set; }

        /// <summary>
        /// WonLock applies only when WonLockEnabled is true.
        /// </summary>
        public Boolean WonLockEnabled { get; set; }

        public Currency WonLock { get; set; }

        public Currency CashIn { get; set; }

        public Currency CashInReward { get; set; }

        public Int32 NumTokens { get; set; }

        public String TokenName { get; set; }

        public Currency TokenReward { get; set; }

        // SPECIAL PERMISSION BY USER
        public Currency DailyLimit { get; set; }

        /// <summary>
        /// MonthlyLimit and DailyLimit are per account; the Global* limits are checked against the
        /// global totals in TypePromoCreditUsed.
        /// </summary>
        public Currency MonthlyLimit { get; set; }

        public Currency GlobalDailyLimit { get; set; }

        public Currency GlobalMonthlyLimit { get; set; }

        public Currency GlobalLimit { get; set; }

        public Currency MinSpent { get; set; }

        public Currency MinSpentReward { get; set; }

        public Currency Spent { get; set; }

        public Currency SpentReward { get; set; }

        public Currency MinPlayed { get; set; }

        public Currency MinPlayedReward { get; set; }

        public Currency Played { get; set; }

        public Currency PlayedReward { get; set; }

        public DateTime LastExecuted { get; set; }

        public DateTime NextExecution { get; set; }

        public ProviderList ProviderList { get; set; }

        public TerminalList TerminalList { get; set; }

        public DrawOfferList DrawOfferList { get; set; }

        public ExpirationType ExpirationType { get; set; }

        /// <summary>
        /// Read together with ExpirationType, which sets the unit: 3 with Hours means three hours.
        /// </summary>
        public Int32 ExpirationValue { get; set; }

        public DateTime ActualPromoDate { get; set; }

        public AccountPromoCreditType CreditType { get; set; }

        public DateTime MustExpire { get; set; }

        /// <summary>
        /// Untyped DataTables, so their column layout is fixed by whoever fills them.
        /// </summary>
        public DataTable FlagsAwarded { get; set; }

        public DataTable FlagsRequired { get; set; }

        public DateTime ExpirationLimit { get; set; }

        public Int64 PointsToCreditsId { get; set; }

        public Boolean IsVip { get; set; }

        public PromotionCreatedAccountFilter CreatedAccountFilter { get; set; }

        public Int32 WorkingDaysIncluded { get; set; }

        public Int32 AnniversaryYearFrom { get; set; }

        public Int32 AnniversaryYearTo { get; set; }

        public Boolean ApplyTax { get; set; }

        public Int64 Promogameid { get; set; }

        public string Pyramidaldist { get; set; }

        public decimal Promogamereturnpricepct { get; set; }

        public decimal Promogamepctbycharge { get; set; }

    }
}
