/*
 * Returns the outcome of a recharge: the balances before and after, the vouchers, the sales limit,
 * the draw result, created promotion and ticket ids, and an error code with text;
 * RechargeByTrackDataOutDto inherits it unchanged.
 */
using System.Collections.Generic;
using Bralavia.Business.Account.Interfaces.Dtos.Enums;
using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The result of a recharge: balances, vouchers and operation.
    /// </summary>
    public class RechargeOutDto
    {
        public AccountBalanceDto InitialBalance { get; set; }
        public AccountBalanceDto FinalBalance { get; set; }
        public List<VoucherDto> VoucherList { get; set; }
        public bool SalesLimitReached { get; set; }
        public Currency RemainingSalesLimit { get; set; }
        /// <summary>
        /// This code and ErrorMessage travel inside the value, apart from the errors carried by the
        /// surrounding IRequestResult.
        /// </summary>
        public RechargeErrorCodeDto ErrorCode { get; set; }
        public RechargeResultDto CashDeskDrawResult { get; set; }
        public long AccountPromotionId { get; set; }
        public long OperationId { get; set; }
        public long CoverCouponAccountPromotionId { get; set; }
        public Currency CoverCouponAmount { get; set; }
        public TicketDto TicketCreated { get; set; }
        public string ErrorMessage { get; set; }
        public DrawConfigurationDto CashDeskDraw { get; set; }
    }
}
