/*
 * Builds an OutputUndoOperation from an untyped ArrayList. Each element is cast to Voucher and
 * converted through one VoucherMapper.
 */
using System.Collections;
using System.Linq;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Vouchers.Application.VoucherBusinessLogics;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class UndoOperationMapper
    {
        private readonly VoucherMapper _voucherMapper;

        public UndoOperationMapper()
        {
            _voucherMapper = new VoucherMapper();
        }

        public OutputUndoOperation MapUndoOperation(ArrayList modelVoucherList)
        {
            // Cast makes ToList throw InvalidCastException if any element is not a Voucher. A null
            // element passes through and later becomes an empty domain Voucher.
            var voucherList = modelVoucherList.Cast<Vouchers.Application.VoucherBusinessLogics.Voucher>().ToList();

            return new OutputUndoOperation
            {
                VoucherList = voucherList != null ? voucherList.Select(v => _voucherMapper.MapVoucher(v)).ToList() : null
            };
        }
    }
}
