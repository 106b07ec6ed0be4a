namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of UserType: the same members and values.
    /// </summary>
    public enum UserTypeDto
    {
        System = 1
    }
}
