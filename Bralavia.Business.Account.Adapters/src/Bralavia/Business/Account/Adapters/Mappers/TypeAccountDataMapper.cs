/*
 * Turns a TypeAccountData into the snake_case TYPE_ACCOUNT_DATA shape. Flags, holder details and
 * dates are copied directly, and only the balance is converted, through an AccountBalanceMapper
 * built once per instance. A null input yields a fresh TYPE_ACCOUNT_DATA rather than null.
 */
using WELVOLIA.Common.Promotion;
using Bralavia.Business.Account.Domain.Entities;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class TypeAccountDataMapper
    {
        private readonly AccountBalanceMapper _accountBalanceMapper;

        public TypeAccountDataMapper()
        {
            _accountBalanceMapper = new AccountBalanceMapper();
        }

        public TYPE_ACCOUNT_DATA MapTypeAccountData(TypeAccountData inputTypeAccountData)
        {

            if (inputTypeAccountData == null)
            {
                return new TYPE_ACCOUNT_DATA();
            }
            // Each target field takes the source property of the matching name, for example
            // HolderBirthDate into holder_birth_date. Balance is the one member that goes through
            // another mapper.
            return new TYPE_ACCOUNT_DATA()
            {
                id = inputTypeAccountData.Id,
                user_type = inputTypeAccountData.UserType,
                blocked = inputTypeAccountData.Blocked,
                holder_gender = inputTypeAccountData.HolderGender,
                holder_birth_date = inputTypeAccountData.HolderBirthDate,
                holder_level = inputTypeAccountData.HolderLevel,
                terminal_id = inputTypeAccountData.TerminalId,
                is_logged_in = inputTypeAccountData.IsLoggedIn,
                is_virtual = inputTypeAccountData.IsVirtual,
                balance = _accountBalanceMapper.MapAccountBalance(inputTypeAccountData.Balance),
                is_vip = inputTypeAccountData.IsVip,
                created = inputTypeAccountData.Created
            };
        }
    }
}
