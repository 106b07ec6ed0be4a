using System.Collections.Generic;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The voucher and the concepts of a kiosk withdrawal.
    /// </summary>
    public class WithDrawByKioskOutDto
    {
        public string HtmlVoucher { get; set; }
        public Dictionary<string, decimal> Concepts { get; set; }
    }
}
