namespace Bralavia.Core.Interfaces
{
    /// <summary>
    /// The port a repository takes to reach the site database.
    /// </summary>
    public interface IWgdbConnectionAdapter
    {
        string ConnectionString { get; }
    }
}
