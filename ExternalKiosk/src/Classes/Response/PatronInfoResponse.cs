/*
 * Customer card result that adds six decimal balance figures to the base type and name, all
 * starting at zero.
 */
using ExternalKiosk.Classes.Common;

namespace ExternalKiosk.Classes.Response
{
    public class PatronInfoResponse : CardInfoResponse
    {
        public decimal balance { get; set; }
        public decimal cashable { get; set; }
        public decimal maxRepayment { get; set; }
        public decimal promoNotRedeemable { get; set; }
        public decimal promoRedeemable { get; set; }
        public decimal redeemable { get; set; }

        public PatronInfoResponse()
        {
            balance = 0;
            cashable = 0;
            maxRepayment = 0;
            promoNotRedeemable = 0;
            promoRedeemable = 0;
            redeemable = 0;
            // The base constructor runs first and sets UNKNOWN with an empty name; this line then
            // switches the type to CUSTOMER.
            type = Enums.CARDTYPE.CUSTOMER;
        }
    }
}
