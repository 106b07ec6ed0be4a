namespace Bralavia.Business.Common.UseCases.Interfaces
{
    /// <summary>
    /// Reads general params by group and subject; the form without a default gives false when the
    /// param is absent.
    /// </summary>
    public interface IGeneralParamServices
    {
        bool GetBoolean(string group, string subject);
        bool GetBoolean(string group, string subject, bool defaultValue);
        string GetString(string group, string subject, string defaultValue);
    }
}
