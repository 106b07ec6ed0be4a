/*
 * Holds the shared constants for building kiosk service calls: HTTP verbs, resource path segments,
 * an API version segment and header names, along with a request-type enum. ExtendedLog gates extra
 * logging on a general parameter.
 */
using System;
using WELVOLIA.Common;
using Bralavia.Logger;

namespace ExternalKiosk.Business
{
    public class EK_BusinessLogicConfig
    {
        #region Enum
        public enum Request_Type
        {
            CreateTicketExtended,
            GetTicket,
            StatusTicket
        }

        #endregion

        #region Config

        public const string Method_GET = "GET";
        public const string Method_POST = "POST";
        public const string Method_PUT = "PUT";


        public const string MethodPath_TicketExtended = "ticketextended";
        public const string MethodPath_Payment = "payment";
        public const string MethodPath_Ticket = "ticket";
        public const string MethodPath_KioskStatus = "kioskstatus";
        public const string MethodPath_Transaction = "transaction";
        public const string MethodPath_Event = "event";
        public const string MethodPath_StatusTicket = "ticketstatus";


        public const string MethodVersion_1 = "v1";
        public const string Header_KioskID = "kioskid";
        public const string Header_Provider = "provider";
        public const string Header_RequestID = "requestid";
        /// <summary>
        /// Unlike the Header_ names above it, this holds a media type value rather than a header
        /// name.
        /// </summary>
        public const string HEADER_CONTENT_TYPE = "application/json";

        public static void ExtendedLog(String Msg)
        {
            // Only a Log.Mode of exactly 99 writes the message; any other value, such as 1, skips
            // it silently.
            if (GeneralParam.GetInt32("ExternalKiosk", "Log.Mode", 1) == 99)
            {
                Log.Message(Msg);
            }
        }
        #endregion
    }
}
