using System;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// One recharge request; OperationCode and CurrencyExchangeType classify it, and the Currency
    /// members hold the split between redeemable and non-redeemable credit.
    /// </summary>
    public class Recharge
    {
        public OperationCode OperationCode { get; set; }
        public Int64 AccountId { get; set; }
        public CurrencyExchangeType CurrencyExchangeType { get; set; }
        /// <summary>
        /// A plain decimal, unlike the Currency members that follow.
        /// </summary>
        public Decimal Amount { get; set; }
        public Int32 PromotionId { get; set; }
        public Account Account { get; set; }
        public Currency RedeemableAmountToAdd { get; set; }
        public Currency NotRedeemableAmount { get; set; }
        public Currency NotRedeemableWonLock { get; set; }
        public Currency SpentUsed { get; set; }
        public CurrencyExchangeResult ExchangeResult { get; set; }
        public ParticipateInCashDeskDraw ParticipateInCashDraw { get; set; }
        public Int64 OperationId { get; set; }
        public CashierSessionInfo CashierSessionInfo { get; set; }
        public JunketsBusinessLogic JunketInfo { get; set; }
    }
}
