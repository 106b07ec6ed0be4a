/*
 * Lists terminal kinds; AccountDto uses it for the terminal an account is logged in on.
 */
namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of TerminalTypes: the same members and values.
    /// </summary>
    public enum TerminalTypesDto
    {
        /// <summary>
        /// Unknown is -1, so the default 0 of an unset field is not Unknown and names no member.
        /// </summary>
        Unknown = -1,
        Win = 1,
        T3gs = 3,
        SasHost = 5,
        Site = 100,
        SiteJackpot = 101,
        MobileBank = 102,
        MobileBankImb = 103,
        IStats = 104,
        Promobox = 105,
        CashdeskDraw = 106,
        GamingTableSeat = 107,
        Offline = 108,
        GameGateway = 109,
        PariPlay = 110,
        CashdeskDrawTable = 111,
        WinUp = 112,
        TerminalDraw = 113
    }
}
