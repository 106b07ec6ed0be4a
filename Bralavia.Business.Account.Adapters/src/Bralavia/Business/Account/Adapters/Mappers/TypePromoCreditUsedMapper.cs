/*
 * Copies the five credit-used counters of a TypePromoCreditUsed into a TYPE_PROMO_CREDIT_USED with
 * no conversion: account daily and monthly, and global daily, monthly and overall.
 */
using WELVOLIA.Common.Promotion;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Constants;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class TypePromoCreditUsedMapper
    {

        public TYPE_PROMO_CREDIT_USED MapTypePromoCreditUsed(TypePromoCreditUsed inputTypePromoCreditUsed)
        {
            // A null input gives a new TYPE_PROMO_CREDIT_USED, so the caller always receives an
            // object.
            if (inputTypePromoCreditUsed == null)
            {
                return new TYPE_PROMO_CREDIT_USED();
            }

            return new TYPE_PROMO_CREDIT_USED()
            {
                account_daily_credit_used = inputTypePromoCreditUsed.AccountDailyCreditUsed,
                account_monthly_credit_used = inputTypePromoCreditUsed.AccountMonthlyCreditUsed,
                global_daily_credit_used = inputTypePromoCreditUsed.GlobalDailyCreditUsed,
                global_monthly_credit_used = inputTypePromoCreditUsed.GlobalMonthlyCreditUsed,
                global_credit_used = inputTypePromoCreditUsed.GlobalCreditUsed,
            };
        }
    }
}
