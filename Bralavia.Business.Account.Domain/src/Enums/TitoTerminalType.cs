/*
 * Tito terminal kinds; Cashier is zero, so it is the default value.
 */
namespace Bralavia.Business.Account.Domain.Enums
{
    public enum TitoTerminalType
    {
        Cashier = 0,
        Terminal = 1,
        Countr = 2
    }
}
