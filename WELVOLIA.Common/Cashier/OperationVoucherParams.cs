using System;

namespace WELVOLIA.Common
{
  public static class OperationVoucherParams
  {
    /// <summary>
    /// Whether a voucher is generated, printed, reprinted, and how many copies.
    /// </summary>
    public class VoucherParameters
    {
      public Boolean Generate { get; set; }
      public Boolean Print { get; set; }
      public Boolean Reprint { get; set; }
      public Int32 PrintCopy { get; set; }
    }
  }
}
