/*
 * Reports a card type as its enum name text, starting as "UNKNOWN".
 */
using ExternalKiosk.Classes.Common;
namespace ExternalKiosk.Classes.Response
{
    public class CardTypeResponse
    {
        public string type { get; set; }

        public CardTypeResponse()
        {
            type = Enums.CARDTYPE.UNKNOWN.ToString();
        }
    }
}
