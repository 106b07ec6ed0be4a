namespace Bralavia.Business.Account.Interfaces.Dtos.Enums
{
    /// <summary>
    /// Transfer form of TaxApplyType: the same members and values.
    /// </summary>
    public enum TaxApplyTypeDto
    {
        Default = 0,
        TaxResident = 1,
        TaxNonResident = 2
    }
}
