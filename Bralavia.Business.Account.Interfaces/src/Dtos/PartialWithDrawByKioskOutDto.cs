using System.Collections.Generic;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The voucher and the concepts of a partial kiosk withdrawal.
    /// </summary>
    public class PartialWithDrawByKioskOutDto
    {
        public string HtmlVoucher { get; set; }
        public Dictionary<string, decimal> Concepts { get; set; }
    }
}
