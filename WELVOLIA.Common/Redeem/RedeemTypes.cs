namespace WELVOLIA.Common
{
  /// <summary>
  /// A validation number a redeem's voucher is checked with.
  /// </summary>
  public class VoucherValidationNumber
  {
  }

  /// <summary>
  /// What a ticket operation works on: the account and the holder data of its withholding.
  /// </summary>
  public class ParamsTicketOperation
  {
    public CardData in_account;
    public WithholdData withhold;
  }
}

namespace WELVOLIA.Common.ExternalPaymentAndSaleValidation
{
  /// <summary>
  /// The payment order of a redeem paid other than in cash; a kiosk's redeem has none.
  /// </summary>
  public class PaymentOrder
  {
  }
}
