/*
 * Turns kiosk card operations into calls on EK_BusinessLogicSite's static methods and maps each
 * outcome to a boolean, a ServiceResponse and an HTTP status. The constructor stores kiosk code,
 * IP, provider, request id and site id. The operations pass only kiosk code and provider on to the
 * site layer. Card lookup and both withdrawals report OK only when the returned response has
 * success set, otherwise MethodNotAllowed. Deposit reports its outcome through Response.success
 * instead.
 */
using System;
using System.Net;
using ExternalKiosk.Classes.Request;
using ExternalKiosk.Classes.Response;


namespace ExternalKiosk.Business
{
    public class EK_BusinessLogicManager
    {
        private String m_ip;
        private int m_site_id;
        private int m_kiosk_code;
        private String m_provider;
        private String m_request_id;

        private EK_BusinessLogicSite m_business_logic_site;

        /// <summary>
        /// Builds one site instance on first access and reuses it afterwards; kiosk code, provider
        /// and IP are copied in at that moment.
        /// </summary>
        private EK_BusinessLogicSite BusinessLogicSite
        {
            get
            {
                if (m_business_logic_site == null)
                {
                    m_business_logic_site = new EK_BusinessLogicSite();
                    m_business_logic_site.KioskCode = m_kiosk_code;
                    m_business_logic_site.Provider = m_provider;
                    m_business_logic_site.IP = m_ip;

                }
                return m_business_logic_site;
            }
        }

        public EK_BusinessLogicManager(int KioskCode, String IP, String Provider, String RequestID, int SiteID)
        {
            m_kiosk_code = KioskCode;
            m_ip = IP;
            m_provider = Provider;
            m_request_id = RequestID;
            m_site_id = SiteID;
        }

        public bool GetCardData(String trackdata, out ServiceResponse Response, out HttpStatusCode Status)
        {
            Response = null;
            Status = HttpStatusCode.MethodNotAllowed;

            // The site layer decides success; on failure the caller gets its response with the
            // status still MethodNotAllowed.
            Response = EK_BusinessLogicSite.GetCardData(m_kiosk_code, m_provider, trackdata);

            if (!Response.success)
            {
                return false;
            }

            Status = HttpStatusCode.OK;
            return true;
        }
        public bool Withdraw(OperationRequest Request, out ServiceResponse Response, out HttpStatusCode Status)
        { 
            Response = new ServiceResponse();
            Status = HttpStatusCode.MethodNotAllowed;
            
            // The ServiceResponse created above is replaced by the site result; PartialWithdraw
            // makes the same call with PARTIAL_REDEMP_TICKET instead of this cash mode.
            Response = EK_BusinessLogicSite.Withdraw(m_kiosk_code, m_provider, Request.trackData, Request.amount, Bralavia.Constants.Legacy.CASH_MODE.WITHDRAWAL_NOTEACCEPTOR);
            if (!Response.success)
            {
                return false;
            }
            
            Status = HttpStatusCode.OK;
            return true;            
        }

        public bool PartialWithdraw(OperationRequest Request, out ServiceResponse Response, out HttpStatusCode Status)
        {
            Response = new ServiceResponse();
            Status = HttpStatusCode.MethodNotAllowed;
            
            Response = EK_BusinessLogicSite.Withdraw(m_kiosk_code, m_provider, Request.trackData, Request.amount,  Bralavia.Constants.Legacy.CASH_MODE.PARTIAL_REDEMP_TICKET);
            if (!Response.success)
            {
                return false;
            }

            Status = HttpStatusCode.OK;
            return true; 
        }

        /// <summary>
        /// Always returns true with status OK, so callers must read Response.success to tell
        /// whether the deposit worked.
        /// </summary>
        public bool Deposit(OperationRequest Request, out ServiceResponse Response, out HttpStatusCode Status)
        {
            Response = new ServiceResponse();
            Status = HttpStatusCode.InternalServerError;

            Response.success = true;

            // The site call assigns Response through its out parameter, replacing the object
            // created above; success is then forced false whenever the call returns false.
            if (!EK_BusinessLogicSite.Deposit(Request.trackData, Request.amount, Request.closeSession, m_kiosk_code, m_provider, out Response))
            {
                Response.success = false;
            }

            Status = HttpStatusCode.OK;
            return true;

        }
    }
}
