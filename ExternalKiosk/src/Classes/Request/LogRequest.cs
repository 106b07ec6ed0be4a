/*
 * Carries a request's URL, header name-value map, HTTP method and an untyped body object.
 */
using System.Collections.Generic;

namespace ExternalKiosk.Classes.Request
{
    public class LogRequest
    {
        public string Url { get; set; }
        public Dictionary<string, string> Headers { get; set; }
        public string Method { get; set; }
        public object Body { get; set; }
    }
}
