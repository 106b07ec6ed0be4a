namespace Bralavia.Business.Common.Interfaces.Dtos
{
    /// <summary>
    /// A multisite request: the site that owns the account and the JSON text of the arguments of
    /// the single-site method.
    /// </summary>
    public class WebRequestInDto
    {
        public int SiteId { get; set; }
        public string Arguments { get; set; }
    }
}
