/*
 * Result of a full withdrawal, shaped like the partial one: an HTML voucher and named decimal
 * amounts, both starting empty.
 */
using System.Collections.Generic;

namespace ExternalKiosk.Classes.Response
{
    public class WithdrawResponse
    {
        public string htmlVoucher { get; set; }
        public Dictionary<string, decimal> concepts { get; set; }

        public WithdrawResponse()
        {
            htmlVoucher = "";
            concepts = new Dictionary<string, decimal>();
        }
    }
}
