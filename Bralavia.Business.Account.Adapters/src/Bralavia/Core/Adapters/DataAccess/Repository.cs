using System.Data.SqlClient;
using Bralavia.Core.Adapters.Interfaces;
using Bralavia.Core.Interfaces;

namespace Bralavia.Core.Adapters.DataAccess
{
    /// <summary>
    /// Base of the repositories: holds the site database they work on.
    /// </summary>
    public abstract class Repository : IRepository
    {
        protected Repository(IWgdbConnectionAdapter connection)
        {
            Connection = connection;
        }

        protected IWgdbConnectionAdapter Connection { get; }

        /// <summary>
        /// A new opened connection to the site database; the caller disposes it.
        /// </summary>
        protected SqlConnection OpenConnection()
        {
            var connection = new SqlConnection(Connection.ConnectionString);
            connection.Open();

            return connection;
        }
    }
}
