/*
 * Carries the flyer data of a recharge through RechargeInDto.JunketInfo, with its texts, print and
 * pop-up flags and an error code.
 */
using Bralavia.Business.Account.Interfaces.Dtos.Enums;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The junket flyer data of a recharge.
    /// </summary>
    public class JunketsBusinessLogicDto
    {
        public string FlyerCode { get; set; }
        /// <summary>
        /// Nullable, unlike OperationId, so the value can be absent rather than 0.
        /// </summary>
        public long? AccountId { get; set; }
        public long OperationId { get; set; }
        public long FlyerId { get; set; }
        public long JunketID { get; set; }
        /// <summary>
        /// Nullable like AccountId; JunketID and FlyerId are not, so they read 0 when unset.
        /// </summary>
        public long? PromotionID { get; set; }
        public long FlagId { get; set; }
        public bool Reusable { get; set; }
        public decimal Amount { get; set; }
        public bool FirstFlyer { get; set; }
        public bool ShowPopUp { get; set; }
        public bool PrintVoucher { get; set; }
        public bool PrintTextPromotion { get; set; }
        public string TextPopUp { get; set; }
        public string TextVoucher { get; set; }
        public string TitleVoucher { get; set; }
        public string TextPromotion { get; set; }
        public JunketsErrorCodeDto ErrorFlyer { get; set; }
    }
}
