namespace Bralavia.Core.Adapters.Interfaces
{
    /// <summary>
    /// Marks a port whose implementation works through the site database.
    /// </summary>
    public interface IRepository
    {
    }
}
