namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// 99 is the catch-all code; the gap before it leaves room for new codes.
    /// </summary>
    public enum JunketsErrorCode
    {
        Valid       =   0,
        NotExist    =   1,
        Expired     =   2,
        Applied     =   3,
        HasAlredy   =   4,
        Unknown     =   99
    }
}
