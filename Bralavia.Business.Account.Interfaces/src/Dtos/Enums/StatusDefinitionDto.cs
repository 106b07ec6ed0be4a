namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of StatusDefinition: the same members and values.
    /// </summary>
    public enum StatusDefinitionDto
    {
        None = 0,
        PendingApproval = 1,
        Approved = 2,
        NotApproved = 3,
        Suspended = 4,
        Expired = 5,
        All = 99
    }
}
