/*
 * Tito validation kinds; Standard is zero, so it is the default value.
 */
namespace Bralavia.Business.Account.Domain.Enums
{
    public enum TitoValidationType
    {
        Standard = 0,
        SecurityEnhanced = 1,
        System = 2
    }
}
