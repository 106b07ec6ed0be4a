/*
 * Returns the HTML voucher plus amounts keyed by concept name.
 */
using System.Collections.Generic;

namespace Bralavia.Business.Account.Domain.Entities
{
    public class PartialWithDrawByKioskResponse
    {
        public string HtmlVoucher { get; set; }
        public Dictionary<string, decimal> Concepts { get; set; }
    }
}
