/*
 * Holds track data, amount and a close-session flag; only Deposit reads closeSession.
 */
namespace ExternalKiosk.Classes.Request
{
    public class OperationRequest
    {
        public string trackData { get; set; }  
        public decimal amount { get; set; }
        public bool closeSession { get; set; }

    }
}
