using System;
using System.Collections.Generic;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// Result of a recharge: balances before and after, the vouchers produced, and an error code
    /// and message.
    /// </summary>
    public class RechargeOutputParameters
    {
        public AccountBalance InitialBalance { get; set; }
        public AccountBalance FinalBalance { get; set; }
        public List<Voucher> VoucherList { get; set; }
        /// <summary>
        /// RemainingSalesLimit is read together with this flag.
        /// </summary>
        public bool SalesLimitReached { get; set; }
        public Currency RemainingSalesLimit { get; set; }
        public RechargeErrorCode ErrorCode { get; set; }
        public RechargeResult CashDeskDrawResult { get; set; }
        public Int64 AccountPromotionId { get; set; }
        public Int64 OperationId { get; set; }
        public Int64 CoverCouponAccountPromotionId { get; set; }
        public Currency CoverCouponAmount { get; set; }
        public Ticket TicketCreated { get; set; }
        public string ErrorMessage { get; set; }
        public DrawConfiguration CashDeskDraw { get; set; }
    }
}
