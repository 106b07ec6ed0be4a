using System;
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
        public void SetUserLoggedIn(CashierSessionInfo cashierSessionInfo)
        {
            throw new NotImplementedException();
        }

        public bool CheckPermissions(CashierFormFuncionality cashierFormFuncionality, TypeOperation typeOperation, out string error)
        {
            throw new NotImplementedException();
        }
    }
}
