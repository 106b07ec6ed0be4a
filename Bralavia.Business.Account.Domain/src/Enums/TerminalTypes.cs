/*
 * Terminal kinds with explicit, non-contiguous codes. Unknown is -1, so a default-initialized
 * value is zero, which no member has.
 */
namespace Bralavia.Business.Account.Domain.Enums
{
    public enum TerminalTypes
    {
        Unknown = -1,
        Win = 1,
        T3gs = 3,
        SasHost = 5,
        /// <summary>
        /// From 100 upward the codes run without gaps up to 113.
        /// </summary>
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
