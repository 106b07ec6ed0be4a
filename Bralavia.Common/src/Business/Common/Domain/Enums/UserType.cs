/*
 * Domain user kind of CashierSessionInfo; UserTypeDto repeats its System = 1.
 */
namespace Bralavia.Business.Common.Domain.Enums
{
    public enum UserType
    {
        System = 1
    }
}
