using Bralavia.Core.Interfaces;
using Bralavia.Database;

namespace Bralavia.Core.Adapters.DataAccess
{
    /// <summary>
    /// The site database as the legacy library reaches it (WGDB).
    /// </summary>
    public class WgdbConnectionAdapter : IWgdbConnectionAdapter
    {
        public string ConnectionString => WGDB.ConnectionString;
    }
}
