namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of JunketsErrorCode: the same members and values.
    /// </summary>
    public enum JunketsErrorCodeDto
    {
        Valid = 0,
        NotExist = 1,
        Expired = 2,
        Applied = 3,
        HasAlredy = 4,
        Unknown = 99
    }
}
