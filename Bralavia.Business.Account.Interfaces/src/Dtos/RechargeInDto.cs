/*
 * Carries a recharge request for RechargeAccountBalance and its by-track-data form: the operation
 * and amount, credit splits as Currency values, exchange and cash desk draw choices, the cashier
 * session and a junket flyer.
 */
using Bralavia.Business.Account.Interfaces.Dtos.Enums;
using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The request to recharge an account balance.
    /// </summary>
    public class RechargeInDto
    {
        public OperationCodeDto OperationCode { get; set; }
        /// <summary>
        /// RechargeAccountBalance also takes the account id as its own argument, so this value and
        /// that one are passed separately.
        /// </summary>
        public long AccountId { get; set; }
        public CurrencyExchangeTypeDto CurrencyExchangeType { get; set; }
        public decimal Amount { get; set; }
        public int PromotionId { get; set; }
        public AccountDto Account { get; set; }
        public Currency RedeemableAmountToAdd { get; set; }
        public Currency NotRedeemableAmount { get; set; }
        public Currency NotRedeemableWonLock { get; set; }
        public Currency SpentUsed { get; set; }
        public CurrencyExchangeResultDto ExchangeResult { get; set; }
        public ParticipateInCashDeskDrawDto ParticipateInCashDraw { get; set; }
        public long OperationId { get; set; }
        public CashierSessionInfoDto CashierSessionInfo { get; set; }
        /// <summary>
        /// Null until assigned, as the property has no initializer.
        /// </summary>
        public JunketsBusinessLogicDto JunketInfo { get; set; }
    }
}
