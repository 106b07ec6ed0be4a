/*
 * Records a response's numeric HTTP code, header map and untyped body object.
 */
using System.Collections.Generic;

namespace ExternalKiosk.Classes.Response
{
    public class LogResponse
    {
        public int HttpCode { get; set; }
        public Dictionary<string, string> Headers { get; set; }
        public object Body { get; set; }
    }
}
