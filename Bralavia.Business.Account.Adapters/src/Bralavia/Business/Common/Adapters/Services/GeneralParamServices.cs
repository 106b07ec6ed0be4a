/*
 * Passes general-parameter reads by group and subject straight to WELVOLIA.Common.GeneralParam and
 * holds no state. The only logic it adds is a fallback of false for the two-argument boolean read.
 */
using Bralavia.Business.Common.UseCases.Interfaces;
using WELVOLIA.Common;

namespace Bralavia.Business.Common.Adapters.Services
{
    /// <summary>
    /// General params read from the site database on every call.
    /// </summary>
    public class GeneralParamServices : IGeneralParamServices
    {
        public bool GetBoolean(string group, string subject)
        {
            // This is the same as calling the three-argument overload with defaultValue false.
            return GeneralParam.GetBoolean(group, subject, false);
        }

        public bool GetBoolean(string group, string subject, bool defaultValue)
        {
            return GeneralParam.GetBoolean(group, subject, defaultValue);
        }

        public string GetString(string group, string subject, string defaultValue)
        {
            return GeneralParam.GetString(group, subject, defaultValue);
        }
    }
}
