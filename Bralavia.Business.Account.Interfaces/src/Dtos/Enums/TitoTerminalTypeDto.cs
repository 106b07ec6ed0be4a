namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of TitoTerminalType: the same members and values.
    /// </summary>
    public enum TitoTerminalTypeDto
    {
        Cashier = 0,
        Terminal = 1,
        Countr = 2
    }
}
