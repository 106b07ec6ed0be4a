namespace Bralavia.Business.Account.Domain.Entities
{
    using Bralavia.Business.Account.Domain.Enums;

    /// <summary>
    /// State of a junket flyer redemption. A null AccountId or PromotionID means the value is not
    /// set.
    /// </summary>
    public class JunketsBusinessLogic
    {
        public string FlyerCode { get; set; }
        public long? AccountId { get; set; }
        public long OperationId { get; set; }
        /// <summary>
        /// Identificador del vale 
        /// </summary>
        public long FlyerId { get; set; }
        /// <summary>
        /// Identificador del junket, junket id se ha cargardo previamente
        /// </summary>
        public long JunketID { get; set; }
        /// <summary>
        /// Identificador de la promoción del junket
        /// </summary>
        public long? PromotionID { get; set; }
        /// <summary>
        /// Identificador del flag asociado al vale
        /// </summary>
        public long FlagId { get; set; }
        /// <summary>
        /// Indica si el vale es multiple 1 o single 0 
        /// </summary>
        public bool Reusable { get; set; }
        /// <summary>
        /// Indica cuantas veces se ha utilizado un vale reusable (single = 1)
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// Primer vale o no
        /// </summary>
        public bool FirstFlyer { get; set; }
        public bool ShowPopUp { get; set; }
        public bool PrintVoucher { get; set; }
        public bool PrintTextPromotion { get; set; }
        /// <summary>
        /// The text fields have internal setters, so only this assembly fills them.
        /// </summary>
        public string TextPopUp { get; internal set; }
        public string TextVoucher { get; internal set; }
        public string TitleVoucher { get; internal set; }
        public string TextPromotion { get; internal set; }
        /// <summary>
        /// ErrorFlyer reports why the flyer was rejected.
        /// </summary>
        public JunketsErrorCode ErrorFlyer { get; set; }
    }
}
