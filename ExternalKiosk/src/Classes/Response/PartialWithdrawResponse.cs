/*
 * Result of a partial withdrawal: an HTML voucher string and a map from names to decimal amounts,
 * both starting empty rather than null.
 */
using System.Collections.Generic;

namespace ExternalKiosk.Classes.Response
{
    public class PartialWithdrawResponse
    {
        public string htmlVoucher { get; set; }
        public Dictionary<string, decimal> concepts { get; set; }

        public PartialWithdrawResponse()
        {
            htmlVoucher = "";
            concepts = new Dictionary<string, decimal>();
        }

    }
}
