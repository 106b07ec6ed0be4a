/*
 * Pairs a cashier session with a DataTable whose rows are to be saved for that session.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    using System.Data;
    using Bralavia.Business.Common.Domain.Entities;

    public class CashierMovementsTable
    {
        public CashierSessionInfo CashierSessionInfo { get; set; }
        public DataTable DataTableToSave { get; set; }
    }
}
