using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Common.UseCases.Interfaces
{
    /// <summary>
    /// Site settings and cashier data that the use cases of every module read.
    /// </summary>
    public interface ICommonServices
    {
        /// <summary>
        /// True when this host is a multisite center.
        /// </summary>
        bool IsMultiSite();

        bool IsTitoMode();
        bool IsGamingTablesEnabled();
        bool IsCashAdvanceEnabled();
        bool IsIntegratedChipAndCreditOperations(bool isVirtualCard);

        /// <summary>
        /// ISO code of the site's national currency.
        /// </summary>
        string NationalCurrency { get; }

        /// <summary>
        /// The open cashier session of the system user.
        /// </summary>
        CashierSessionInfo GetSystemCashierSessionInfo();
    }
}
