/*
 * Copies the four flags Generate, Print, Reprint and PrintCopy from an
 * OperationVoucherParams.VoucherParameters into the domain VoucherParameters.
 */
using WELVOLIA.Common;
using Bralavia.Business.Account.Domain.Entities;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class VoucherParametersMapper
    {
        public VoucherParameters MapVoucherParameters(
            OperationVoucherParams.VoucherParameters modelVoucherParameters)
        {
            // A null input returns a new domain VoucherParameters, never null, which keeps
            // VoucherMapper's VoucherParameters member non-null.
            if (modelVoucherParameters == null)
            {
                return new VoucherParameters();
            }
            return new VoucherParameters
            {
                Generate = modelVoucherParameters.Generate,
                Print = modelVoucherParameters.Print,
                Reprint = modelVoucherParameters.Reprint,
                PrintCopy = modelVoucherParameters.PrintCopy
            };
        }
    }
}
