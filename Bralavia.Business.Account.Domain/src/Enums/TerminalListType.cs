/*
 * Selects which terminals apply: all of them, only the listed ones, or only those not listed.
 */
namespace Bralavia.Business.Account.Domain.Enums
{
    public enum TerminalListType
    {
        All = 0,
        Listed = 1,
        NotListed = 2
    }
}
