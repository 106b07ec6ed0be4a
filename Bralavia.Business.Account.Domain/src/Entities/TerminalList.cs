using Bralavia.Business.Account.Domain.Enums;

namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// Wraps only the list type.
    /// </summary>
    public class TerminalList
    {
        public TerminalListType ListType { get; set; }
    }
}
