using System.Collections.Generic;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The vouchers of an undone operation.
    /// </summary>
    public class UndoOperationOutDto
    {
        public List<VoucherDto> VoucherList { get; set; }
    }
}
