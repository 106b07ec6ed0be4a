/*
 * Base card lookup result holding a card type and name, starting as UNKNOWN with an empty name;
 * subclasses replace the type.
 */
using ExternalKiosk.Classes.Common;
namespace ExternalKiosk.Classes.Response
{
    public class CardInfoResponse
    {
        public Enums.CARDTYPE type { get; set; }
        public string name { get; set; }

        public CardInfoResponse()
        {
            type = Enums.CARDTYPE.UNKNOWN;
            name = string.Empty;
        }
    }
}
