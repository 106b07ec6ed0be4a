using System.Collections.Generic;

namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// The voucher HTML plus the amounts broken down by concept name.
    /// </summary>
    public class WithDrawByKioskResponse
    {
        public string HtmlVoucher { get; set; }

        public Dictionary<string, decimal> Concepts { get; set; }
    }
}
