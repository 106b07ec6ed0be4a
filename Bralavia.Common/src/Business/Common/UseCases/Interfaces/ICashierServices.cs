using Bralavia.Business.Common.Domain.Entities;
using Bralavia.Business.Common.Domain.Enums;

namespace Bralavia.Business.Common.UseCases.Interfaces
{
    public interface ICashierServices
    {
        /// <summary>
        /// Makes the user of the session the cashier user whose permissions are checked.
        /// </summary>
        void SetUserLoggedIn(CashierSessionInfo cashierSessionInfo);

        /// <summary>
        /// False when the logged-in user is not granted the functionality; error then says why.
        /// </summary>
        bool CheckPermissions(CashierFormFuncionality cashierFormFuncionality, TypeOperation typeOperation, out string error);
    }
}
