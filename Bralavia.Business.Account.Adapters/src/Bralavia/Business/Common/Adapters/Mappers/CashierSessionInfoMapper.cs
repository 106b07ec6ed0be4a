/*
 * Copies a cashier session field by field between the domain CashierSessionInfo and
 * WELVOLIA.Common.CashierSessionInfo, with one overload per direction, chosen by the static type
 * of the argument. The overloads share no state, and each turns null into null, so an absent
 * session passes through without a check by the caller. Each direction copies the same five
 * members, and any other member of the new object keeps its default.
 */
using Bralavia.Business.Common.Domain.Entities;

namespace Bralavia.Business.Common.Adapters.Mappers
{
    /// <summary>
    /// Converts a cashier session in both directions between the domain and the legacy library.
    /// </summary>
    public class CashierSessionInfoMapper
    {
        /// <summary>
        /// A null session gives null.
        /// </summary>
        public WELVOLIA.Common.CashierSessionInfo MapCashierSessionInfo(CashierSessionInfo cashierSessionInfo)
        {
            // The guard runs before the initializer, which would otherwise throw a
            // NullReferenceException when it reads the first property.
            if (cashierSessionInfo == null) return null;

            return new WELVOLIA.Common.CashierSessionInfo
            {
                CashierSessionId = cashierSessionInfo.CashierSessionId,
                TerminalId = cashierSessionInfo.TerminalId,
                TerminalName = cashierSessionInfo.TerminalName,
                UserId = cashierSessionInfo.UserId,
                UserName = cashierSessionInfo.UserName
            };
        }

        /// <summary>
        /// Both parameters are unrelated reference types, so an uncast literal null matches both
        /// overloads and the call does not compile as ambiguous.
        /// </summary>
        public CashierSessionInfo MapCashierSessionInfo(WELVOLIA.Common.CashierSessionInfo cashierSessionInfo)
        {
            if (cashierSessionInfo == null) return null;

            return new CashierSessionInfo
            {
                CashierSessionId = cashierSessionInfo.CashierSessionId,
                TerminalId = cashierSessionInfo.TerminalId,
                TerminalName = cashierSessionInfo.TerminalName,
                UserId = cashierSessionInfo.UserId,
                UserName = cashierSessionInfo.UserName
            };
        }
    }
}
