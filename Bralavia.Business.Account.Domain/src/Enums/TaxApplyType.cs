/*
 * Tax treatment choices; Default is zero, so it is the default value.
 */
namespace Bralavia.Business.Account.Domain.Enums
{
    public enum TaxApplyType 
    {
        Default = 0,
        TaxResident = 1,
        TaxNonResident = 2
    }
}
