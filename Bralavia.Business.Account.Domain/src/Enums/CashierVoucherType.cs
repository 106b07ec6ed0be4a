namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// The numbers are stored with vouchers and must stay stable. CageConcepts to CageConceptsLast
    /// marks a range and is not a single type.
    /// </summary>
    public enum CashierVoucherType
    {
        NotSet = 0,
        CashInA = 1,
        CashInB = 2,
        CashOutA = 3,
        CancelB = 4,
        ServiceChargeB = 5,
        CashDeskDrawWinner = 6,
        TicketOut = 7,
        ChipsSale = 8,
        ChipsBuy = 9,
        ChipsChange = 10,
        ChipsSaleDealerCopy = 11,
        CashOpening = 12,
        CashClosing = 13,
        MBSalesLimitChange = 14,
        MBDeposit = 15,
        MBClosing = 16,
        CommissionB = 17,
        CheckCommissionB = 18,
        CashDeskDrawLoser = 19,
        ExchangeCommissionB = 20,
        CashDeposit = 21,
        CashWithdrawal = 22,
        CardDepositInB = 23,
        CardReplacementB = 24,
        CardDepositOutB = 25,
        CardReplacement = 26,
        CashDeskCloseUnbalanced = 27,
        CashierTransferCashDeposit = 28,
        CashierTransferCashWithdrawal = 29,
        TerminalsToCollect = 30,
        TerminalsToRefill = 31,
        CustomerEntrance = 32,
        TaxProvisions = 33,
        ChipsSwap = 34,
        TaxCustody = 35,
        CashWithdrawalCard = 36,
        TotalizingStrip = 37,
        ParticipationDraw = 38,
        SummaryCredits = 39,
        GetCreditLineMarker = 40,
        TournamentPlayerEnroll = 41,
        TournamentPlayerRebuy = 42,
        TournamentPlayerPrizePayment = 43,
        CashOutAPrize = 44,
        PromotionREPrize = 45,
        Buffet = 46,
        PromotionSystem = 47,
        AutoPrintVoucherCashOut = 48,
        C2GOReplacementCard = 49,
        SplitConcept = 50,
        /// <summary>
        /// Values between these two bounds are cage concepts.
        /// </summary>
        CageConcepts = 1000000,
        CageConceptsLast = 2000000,
    }
}
