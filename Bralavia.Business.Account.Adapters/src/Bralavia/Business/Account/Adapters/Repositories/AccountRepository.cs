using System;
using System.Data;
using System.Data.SqlClient;
using Bralavia.Business.Account.Adapters.Mappers;
using Bralavia.Business.Account.UseCases.Interfaces;
using Bralavia.Core.Adapters.DataAccess;
using Bralavia.Core.Interfaces;
using WELVOLIA.Common;

namespace Bralavia.Business.Account.Adapters.Repositories
{
    /// <summary>
    /// Reads an account's card data through the legacy library and maps it to the domain account.
    /// </summary>
    public class AccountRepository : Repository, IAccountRepository
    {
        private readonly AccountMapper _accountMapper;

        public AccountRepository(IWgdbConnectionAdapter connection) : base(connection)
        {
            _accountMapper = new AccountMapper();
        }

        /// <summary>
        /// Null when no account has that id.
        /// </summary>
        public Domain.Entities.Account GetCardData(long accountId)
        {
            var cardData = new CardData();

            if (!CardData.DB_CardGetAllData(accountId, cardData, false))
            {
                return null;
            }

            return _accountMapper.MapAccount(cardData);
        }

        /// <summary>
        /// The account linked to the terminal of that name; null when the terminal has none.
        /// </summary>
        public Domain.Entities.Account GetVirtualCardData(string loggedInTerminalName)
        {
            object accountId;

            using (var connection = OpenConnection())
            using (var command = new SqlCommand("SELECT TE_VIRTUAL_ACCOUNT_ID FROM TERMINALS WHERE TE_NAME = @pName", connection))
            {
                command.Parameters.Add("@pName", SqlDbType.NVarChar, 50).Value = loggedInTerminalName;
                accountId = command.ExecuteScalar();
            }

            if (accountId == null || accountId == DBNull.Value)
            {
                return null;
            }

            return GetCardData(Convert.ToInt64(accountId));
        }
    }
}
