namespace Bralavia.Business.Account.Domain.Enums
{
    /// <summary>
    /// Values are persisted, so never renumber them. Numbers are skipped at 21–99, 116 and 155, so
    /// do not fill them without checking the stored data. Codes from 100 upward are account events
    /// rather than cashier movements in and out. CageConcepts to CageConceptsLast is a range bound,
    /// not an operation.
    /// </summary>
    public enum OperationCode
    {
          NotSet                            = 0
        , CashIn                            = 1
        , CashOut                           = 2
        , Promotion                         = 3
        , MbCashIn                          = 4
        , MbPromotion                       = 5
        , GiftRequest                       = 6
        , GiftDelivery                      = 7
        , DrawTicket                        = 8
        , GiftDrawTicket                    = 9
        , GiftRedeemableAsCashin            = 10

        // User to User Transfer. 'MoveCredits'
        , TransferCreditIn                  = 11
        , TransferCreditOut                 = 12

        , ChipsSale                         = 13
        , ChipsSaleWithRecharge             = 14
        , ChipsPurchase                     = 15
        , ChipsPurchaseWithCashOut          = 16

        , CashAdvance                       = 17
        , MbDeposit                         = 18
        , CashDeposit                       = 19
        , CashWithdrawal                    = 20

        // Expired buckets and account level changed.
        , RedeemableCreditsExpired          = 100
        , NotRedeemableCreditsExpired       = 101
        , PointsExpired                     = 102
        , HolderLevelChanged                = 103

        // Account Personalization
        , AccountCreation                   = 104
        , AccountPersonalization            = 105
        , AccountPinChanged                 = 106
        , AccountPinRandom                  = 107

        ,   NotRedeemable2CreditsExpired    = 108

        ,   NaCashIn                        = 109
        , NaPromotion                       = 110

        // Claim Gift Instance.
        , CancelGiftInstance                = 111

        // Generate the info for print tickets.
        , PromoboxTotalRechargesPrint       = 112

        // Handpays + Cancel (To be assigned)
        , Handpay                           = 113
        , HandpayCancellation               = 114

        // LKT MULTISITE
        , HandpayValidation                 = 115

        // Import Points
        , ImportPoints                      = 117

        // For offline TITO considerations
        , TitoOffline                       = 118

        // TiTo ticket discarded and new ticket generated (in transactions TITO)
        , TitoReissue                       = 119

        // Validation of a Ticket through TITO
        , TitoTicketValidation              = 120

        , ImportGamingTablePlaySessions     = 121

        // Safe Keeping
        , SafeKeepingDeposit = 122
        , SafeKeepingWithdraw = 123

        // Win Loss Statement
        , WinLossStatementRequest           = 124

        // Card Replacement
        , CardReplacement                   = 125

        // Transfer request (transfer request and transfer)
        , TransferCashierSessionsWithdrawal = 126
        , TransferCashierSessionsDeposit    = 127

        // Triton Cashdesk notifications
        , TerminalRefillHopper              = 128
        , TerminalCollectDropbox            = 129

        // Game Gateway
        , GamegatewayReserveCredit          = 130

        // Change stacker notifications
        , TerminalChangeStackerRequest      = 131

        // Multiple Buckets
        , MultipleBucketsExpired            = 132
        , MultipleBucketsEndsession         = 133
        , MultipleBucketsManual             = 134

        // Customer entrance
        , CustomerEntrance                  = 135

        // Terminal to Cashier refills
        // Collects directed to vault also as refill
        , CashierRefillHopper               = 136
        , CashierRefillHopperCage           = 137
        , CashierCollectRefill              = 138
        , CashierCollectRefillCage          = 139

        // Machine void ticket operation
        , TitoVoidMachineTicket             = 140

        // Chips swap operation
        , ChipsSwap                         = 141

        // Card assignment or association
        , CardAssociate                     = 142

        // Prize payout
        , PrizePayout                       = 143
        , PrizePayoutAndRecharge            = 144

        // Currency change operation
        , CurrencyExchangeChange            = 145
        , CurrencyExchangeDevolution        = 146

        // Promotion with taxes
        , PromotionWithTaxes                = 147

        // C2GO
        , C2GoCashInInternal = 148
        , C2GoCashInExternal = 149
        , C2GoCashOutInternal = 150
        , C2GoCashOutExternal = 151
        , C2GoActivateAccountInternal = 152
        , C2GoDeactivateAccountInternal = 153
        , C2GoLockUnlockAccount = 154
        , C2GoRenominationAccountInternal = 156
        , C2GoRenominationAccountExternal = 157
        , C2GoDisassociateAccountInternal = 158
        , C2GoChangePin = 159

        // Close/Reopen Operation
        , CloseOperation = 160
        , ReopenOperation = 161
        , HandpayAutomaticallyPayment = 162

        , CreditLine = 163
        , Junket = 164

        // Gaming tournaments
        , GtTournamentsPrizePayment = 165
        , GtTournamentsEnroll = 166
        , GtTournamentsRebuy = 167
        , GtTournamentsUndoPrizePayment = 168
        , GtTournamentsUndoRebuy = 169

        // Cash Draw operations
        , PlaycashDraw = 170
        , PlayrewardDraw = 171
        , PlaypointDraw = 172

        // Customer notice operation
        , CustomerNoticeOperation = 173

        // Gaming tournaments - Cancel operations
        , GtTournamentsUnenroll = 174

        // Food and Beverages
        , BuffetPay = 175

        , GtTournamentsUndoEnroll = 176

        // Autoprint Cash Out voucher
        , AutoPrintVoucherCashOut = 177

        , C2GoCardReplacement = 178

        // Customer Card Print Operations
        , CardEncode                        = 179
        , CardPrint                         = 180

        , AccountPromoConsumeCredit         = 181
        , MassiveCardEgmAdd                 = 182
        , ChargeForTotalRecharge            = 183
        , ChargeForTotalRechargePoints      = 184
        , ChipsSaleRegisterTotal            = 185

        // USED FOR CAGE (OperationTypes are in PlayersDb\Account)
        , CageConcepts = 1000000
        , CageConceptsLast = 2000000

    }
}
