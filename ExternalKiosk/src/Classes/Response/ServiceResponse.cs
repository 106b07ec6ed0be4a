/*
 * Generic service result with a code, message, success flag and untyped data payload; a new
 * instance reports success with code 0.
 */
namespace ExternalKiosk.Classes.Response
{
    public class ServiceResponse
    {
        public int code { get; set; }
        public string message { get; set; }

        public bool success { get; set; }

        public object data { get; set; }

        /// <summary>
        /// Value types are boxed into data, and T itself is not kept.
        /// </summary>
        public void SaveObject<T>(T value)
        {
            data = value;
        }
        public ServiceResponse()
        {
            code = 0;
            message = string.Empty;
            success = true;
        }
    }
}
