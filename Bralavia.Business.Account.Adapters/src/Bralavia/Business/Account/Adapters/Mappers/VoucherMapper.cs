/*
 * Converts a Vouchers.Application Voucher into the domain Voucher, copying the identity, sequence,
 * print and HTML fields directly and passing VoucherParams to a VoucherParametersMapper. A null
 * voucher becomes an empty domain Voucher.
 */
using Bralavia.Business.Account.Domain.Entities;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class VoucherMapper
    {
        private readonly VoucherParametersMapper _voucherParametersMapper;

        public VoucherMapper()
        {
            _voucherParametersMapper = new VoucherParametersMapper();
        }

        public Voucher MapVoucher(Vouchers.Application.VoucherBusinessLogics.Voucher voucher)
        {
            if (voucher == null)
            {
                return new Voucher();
            }

            // VoucherParametersMapper answers a null VoucherParams with an empty
            // VoucherParameters, so VoucherParameters on this result is never null. Two members
            // are renamed: VoucherHTML becomes VoucherHtml, and VoucherParams becomes
            // VoucherParameters.
            return new Voucher
            {
                VoucherId = voucher.VoucherId,
                VoucherFileName = voucher.VoucherFileName,
                PrintVoucher = voucher.PrintVoucher,
                VoucherHtml = voucher.VoucherHTML,
                VoucherMode = voucher.VoucherMode,
                VoucherDateTime = voucher.VoucherDateTime,
                VoucherSequenceId = voucher.VoucherSequenceId,
                VoucherSeqNumber = voucher.VoucherSeqNumber,
                PrintMode = voucher.PrintMode,
                CancelledSequenceId = voucher.CancelledSequenceId,
                VoucherType = voucher.VoucherType,
                OperationCode = voucher.OperationCode,
                VoucherParameters = _voucherParametersMapper.MapVoucherParameters(voucher.VoucherParams),
                NumPendingCopies = voucher.NumPendingCopies
            };
        }
    }
}
