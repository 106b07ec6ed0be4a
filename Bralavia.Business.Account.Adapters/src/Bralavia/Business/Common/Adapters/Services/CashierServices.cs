using Bralavia.Business.Common.Domain.Entities;
using Bralavia.Business.Common.Domain.Enums;
using Bralavia.Business.Common.UseCases.Interfaces;

namespace Bralavia.Business.Common.Adapters.Services
{
    /// <summary>
    /// The logged-in cashier user and the functionalities granted to it.
    /// </summary>
    public class CashierServices : ICashierServices
    {
        private CashierSessionInfo _userLoggedIn;

        public void SetUserLoggedIn(CashierSessionInfo cashierSessionInfo)
        {
            _userLoggedIn = cashierSessionInfo;
        }

        /// <summary>
        /// Reads the grants of the logged-in user (GUI_USER_PERMISSIONS); false when no user is
        /// logged in.
        /// </summary>
        public bool CheckPermissions(CashierFormFuncionality cashierFormFuncionality, TypeOperation typeOperation, out string error)
        {
            error = string.Empty;
            if (_userLoggedIn != null && WELVOLIA.Common.ProfilePermissions.IsGranted(_userLoggedIn.UserId, (int)cashierFormFuncionality))
            {
                return true;
            }

            error = WELVOLIA.Common.Resource.String("STR_CASHIER_PERMISSION_NOT_GRANTED", _userLoggedIn?.UserName, cashierFormFuncionality);

            return false;
        }
    }
}
