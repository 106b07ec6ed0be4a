using System;
using Bralavia.Business.Account.Domain.Enums;
using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// Cashier-side inputs for a recharge; the flags change how the operation is registered and
    /// whether vouchers are produced.
    /// </summary>
    public class RechargeInputParameters
    {
        public Int64 AccountId { get; set; }
        public Int32 AccountLevel { get; set; }
        public bool CardPaid { get; set; }
        public Currency CardPrice { get; set; }
        public string ExternalTrackData { get; set; }
        public string[] VoucherAccountInfo { get; set; }
        public bool GenerateVouchers { get; set; }
        /// <summary>
        /// NoMoney and OnlyPromotion are separate flags and can both be set.
        /// </summary>
        public bool NoMoney { get; set; }
        public ParticipateInCashDeskDraw ParticipateInCashDeskDraw { get; set; }
        public bool IsChipsOperation { get; set; }
        public bool ChipSaleRegister { get; set; }
        public bool OnlyPromotion { get; set; }
        public TerminalTypes TerminalType { get; set; }
        public WithholdData WithholdData { get; set; }
        public DrawConfiguration CashDeskDraw { get; set; }
        public Int32 TerminalId { get; set; }
        public Int64 PlaySessionId { get; set; }
        public CreditLine CreditLineData { get; set; }
        public bool RelatedDeviceDraw { get; set; }
    }
}
