using System;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Account.Domain.Enums;

namespace Bralavia.Business.Account.Adapters.Services
{
    public partial class AccountCommonServices
    {
        public bool GetLastReversibleOperation(OperationCode CodeOperation, Domain.Entities.Account account, long CashierSessionId, out AccountOperationsOperation AccountOperation, out CurrencyIsoType IsoType, out decimal IsoAmount, out UndoError Error)
        {
            throw new NotImplementedException();
        }

        public string GetErrorMessage(UndoError Error)
        {
            throw new NotImplementedException();
        }
    }
}
