using System;
using System.Collections;
using Bralavia.Business.Account.Domain.Enums;
using WELVOLIA.Common.Common;
using WELVOLIA.Common.CreditLines;
using WELVOLIA.Common.MultiPromos;

namespace WELVOLIA.Common
{
  /// <summary>
  /// What a recharge (credit add) is asked to do besides adding the amount.
  /// </summary>
  public class RechargeInputParameters
  {
    public Int64 AccountId { get; set; }
    public Int32 AccountLevel { get; set; }
    public Boolean CardPaid { get; set; }
    public Currency CardPrice { get; set; }
    public String ExternalTrackData { get; set; }
    public String[] VoucherAccountInfo { get; set; }
    public Boolean GenerateVouchers { get; set; }
    public Boolean NoMoney { get; set; }
    public ParticipateInCashDeskDraw ParticipateInCashDeskDraw { get; set; }
    public Boolean IsChipsOperation { get; set; }
    public Boolean ChipSaleRegister { get; set; }
    public Boolean OnlyPromotion { get; set; }
    public TerminalTypes TerminalType { get; set; }
    public WithholdData WithholdData { get; set; }
    public DrawConfiguration CashDeskDraw { get; set; }
    public Int32 TerminalId { get; set; }
    public Int64 PlaySessionId { get; set; }
    public CreditLine CreditLineData { get; set; }
    public Boolean RelatedDeviceDraw { get; set; }
  }

  /// <summary>
  /// What a recharge did: balances before and after, the operation and its vouchers.
  /// </summary>
  public class RechargeOutputParameters
  {
    public AccountBalance InitialBalance { get; set; }
    public AccountBalance FinalBalance { get; set; }
    public ArrayList VoucherList { get; set; }
    public Boolean SalesLimitReached { get; set; }
    public Currency RemainingSalesLimit { get; set; }
    public RechargeErrorCode ErrorCode { get; set; }
    public Result CashDeskDrawResult { get; set; }
    public Int64 AccountPromotionId { get; set; }
    public Int64 OperationId { get; set; }
    public Int64 CoverCouponAccountPromotionId { get; set; }
    public Currency CoverCouponAmount { get; set; }
    public CommonA.Ticket TicketCreated { get; set; }
    public String ErrorMessage { get; set; }
    public DrawConfiguration CashDeskDraw { get; set; }

    public RechargeOutputParameters()
    {
      InitialBalance = new AccountBalance();
      FinalBalance = new AccountBalance();
      VoucherList = new ArrayList();
    }
  }
}
