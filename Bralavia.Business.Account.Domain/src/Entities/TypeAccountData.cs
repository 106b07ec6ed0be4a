using System;
using Bralavia.Business.Account.Domain.Enums;

namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// Account summary; DateTime members hold default(DateTime) when unset, because they are not
    /// nullable.
    /// </summary>
    public class TypeAccountData
    {
        public Int64 Id { get; set; }

        /// <summary>
        /// AccountType also has All, which suits filtering rather than describing a single account.
        /// </summary>
        public AccountType UserType { get; set; }

        public Boolean Blocked { get; set; }

        public AccountHolderGender HolderGender { get; set; }

        public DateTime HolderBirthDate { get; set; }

        public Int32 HolderLevel { get; set; }

        public Int32 TerminalId { get; set; }

        public Boolean IsLoggedIn { get; set; }

        public Boolean IsVirtual { get; set; }

        public AccountBalance Balance { get; set; }

        public Boolean IsVip { get; set; }

        public DateTime Created { get; set; }
    }
}
