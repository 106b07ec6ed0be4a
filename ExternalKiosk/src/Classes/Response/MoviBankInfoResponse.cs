/*
 * Card info result whose constructor replaces the base UNKNOWN type with MOVIBANK, keeping the
 * empty name.
 */
using ExternalKiosk.Classes.Common;

namespace ExternalKiosk.Classes.Response
{
    public class MoviBankInfoResponse : CardInfoResponse
    {
        public MoviBankInfoResponse()
        {
            type = Enums.CARDTYPE.MOVIBANK;
        }
    }
}
