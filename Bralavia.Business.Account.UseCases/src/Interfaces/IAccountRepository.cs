/*
 * Declares the account lookups a repository must offer: one by numeric account id, one by a
 * terminal's name.
 */
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Core.Adapters.Interfaces;

namespace Bralavia.Business.Account.UseCases.Interfaces
{
    public interface IAccountRepository : IRepository
    {
        Domain.Entities.Account GetCardData(long accountId);
        Domain.Entities.Account GetVirtualCardData(string loggedInTerminalName);
    }
}
