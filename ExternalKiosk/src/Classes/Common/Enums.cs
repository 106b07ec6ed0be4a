/*
 * Defines card categories and error status codes whose numbers reuse standard HTTP status values.
 */
namespace ExternalKiosk.Classes.Common
{
    public class Enums
    {
        public enum CARDTYPE
        {
            UNKNOWN = 0,
            CUSTOMER = 1,
            MOVIBANK = 2
        }
        public enum ErrorStatusCode:int
        {
            OK = 200,
            BadRequest=400,
            Unauthorized=401,
            Forbidden=403,
            NotFound=404,
            /// <summary>
            /// 409 matches HTTP Conflict and 500 matches Internal Server Error.
            /// </summary>
            AccountInPlaySession=409,
            VoucherNotCreated=500,
        }

    }
}
