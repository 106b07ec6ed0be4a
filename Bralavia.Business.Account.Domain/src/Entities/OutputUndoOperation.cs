/*
 * Returns the vouchers produced by an undo, in a list that starts null.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
   using System.Collections.Generic;

    public class OutputUndoOperation
    {
        public List<Voucher> VoucherList { get; set; }
    }
}
