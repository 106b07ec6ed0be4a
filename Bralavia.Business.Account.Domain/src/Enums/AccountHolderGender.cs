namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// NotSet (0) is what an unassigned field holds.
    /// </summary>
    public enum AccountHolderGender
    {
        NotSet = 0,
        Male = 1,
        Female = 2
    }
}
