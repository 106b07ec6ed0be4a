/*
 * Handles an external kiosk's requests to identify a card, pay out a patron account's credit in
 * cash, and put cash into a mobile bank card. Each public entry point first checks the kiosk
 * against the COUNTR table through IsKioskValid, then checks the card and hands the work to
 * private helpers. Withdraw runs WithdrawPreview first, then posts the payout through the private
 * Withdraw inside one DB_TRX that it commits itself. Failures are exceptions whose message starts
 * with an ErrorStatusCode name followed by " - "; catch blocks turn that prefix into the code of a
 * failed ServiceResponse. Deposit instead returns false and fills its out response. Every method
 * shares the static split controller.
 */
using SplitController = Bralavia.Taxes.Application.Controllers.SplitController;
using static ExternalKiosk.Classes.Common.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Text;
using ExternalKiosk.Classes.Response;
using CashIO;
using WELVOLIA.Common;
using WELVOLIA.Common.CountR;
using WELVOLIA.Common.ExternalPaymentAndSaleValidation;
using WELVOLIA.Common.MultiPromos;
using WELVOLIA.CommonA.TerminalDraw;
using Bralavia.Constants.Legacy;
using Bralavia.Database;
using Bralavia.Enums;
using Bralavia.Logger;
using Bralavia.Taxes.Application.BusinessLayer.Split.Dtos;
using Bralavia.Taxes.Application.Controllers.Interfaces;
using Bralavia.Vouchers.Application.Common.VoucherBusinessLogic;
using CashAmount = WELVOLIA.Common.CashAmount;
using CashierSessionInfo = WELVOLIA.Common.CashierSessionInfo;
using OperationCode = Bralavia.Business.Account.Domain.Enums.OperationCode;
using Voucher = Bralavia.Vouchers.Application.VoucherBusinessLogics.Voucher;
using VoucherMBCardDepositCash = Bralavia.Vouchers.Application.VoucherBusinessLogics.VoucherMBCardDepositCash;

namespace ExternalKiosk.Business
{
  /// <summary>
  /// All request methods are static and take the kiosk code and provider as arguments, so no
  /// instance has to be built to serve a request.
  /// </summary>
  public class EK_BusinessLogicSite
  {
    /// <summary>
    /// Shared by every call. GetPatronInfo and the private Withdraw read the split (tax) parameters
    /// through it before they calculate a cash amount.
    /// </summary>
    private static ISplitController splitController = new SplitController(Log.GetLogger());

    #region Enums

    public enum CommunicationCode
    {
      COMMUNICATION_SUCCESSFUL = 0
      , COMMUNICATION_ERROR = 1
      , SITE_NOT_FOUND = 2
      , INVALID_ACCOUNT = 3
    }

    public enum KioskRAlarmResponse
    {
      Success = 0
      , Invalid_Bralavia_Event_Code = 1
      , Invalid_Severity_Code = 2
      , Missing_Custom_Alarm_Values = 3
    }

    public enum TransactionStatus
    {
      TRANSACTION_OK = 0
    }

    public enum TransactionType
    {
      Payment = 0
      , CreateTiquet = 1
    }
    #endregion

    #region public methods

    /// <summary>
    /// Instance values. The static methods in this class do not read them; they get kiosk data from
    /// their parameters.
    /// </summary>
    public int KioskCode { get; set; }
    public string IP { get; set; }
    public string Provider { get; set; }
    public string KioskName { get; set; }
    public long OperationId { get; set; }

    /// <summary>
    /// Reads the kiosk, checks the track data, then answers with patron account data or a mobile
    /// bank holder name. It tries the patron lookup before the mobile bank lookup. Any failure is
    /// thrown and then turned into a failed ServiceResponse in the catch block.
    /// </summary>
    public static ServiceResponse GetCardData(int KioskCode, string KioskProvider, string TrackData)
    {
      CardTrackData _card_track_data;
      CardData _card_data;
      string _kiosk_name;
      int _kiosk_id;
      string _mb_name;
      bool _kiosk_enabled;

      _card_track_data = new CardTrackData(TrackData);
      _card_data = new CardData();
      _kiosk_name = string.Empty;
      _kiosk_id = 0;
      _mb_name = string.Empty;
      _kiosk_enabled = false;

      try
      {
        Misc.WriteLog("[KR_BusinessLogicSite] GetCardData (Validation methods)", Log.Type.Message);

        #region Kiosk validation
        // Only checks that the kiosk exists for this provider. A disabled kiosk can still read
        // card data here, unlike Withdraw and Deposit, which also test the enabled flag.
        if (!IsKioskValid(KioskCode, KioskProvider, out _kiosk_id, out _kiosk_name, out _kiosk_enabled))
        {
          throw new Exception("Forbidden - ProcessDatacenterRequest. IsKioskValid: Error reading External Kiosk.");
        }

        #endregion
        #region Track data validation

        if (!_card_track_data.IsCorrectTrackData)
        {
          throw new Exception("Unauthorized - GetCustomer. Card: " + TrackData + " wrong track data.");
        }

        // Checks that the track data is well formed and also that the card's site part matches
        // this site, so a valid card from another site is rejected.
        ExternalTrackData _card_site_track_data = new ExternalTrackData(TrackData);
        if (!WELVOLIA.Common.CardData.CheckTrackdataSiteId(_card_site_track_data))
        {
          throw new Exception("Unauthorized - GetCardType. Card: " + TrackData + " doesn't belong to this site.");
        }
        #endregion

        // A card counts as a patron card when its track data resolves to a non-zero account id.
        if (IsPatronCard(TrackData))
        {
          // Patron data
          Misc.WriteLog("[KR_BusinessLogicSite] GetCardData (IsPatronCard)", Log.Type.Message);
          // _card_data is filled by GetPatronInfo. On failure its message holds only the status
          // prefix, for example "Forbidden -", which the catch below parses again.
          ServiceResponse _serviceResponse = GetPatronInfo(_kiosk_id, TrackData, _card_data);

          if (!_serviceResponse.success)
          {
            throw new Exception(_serviceResponse.message);
          }

          return _serviceResponse;
        }
        else if (IsMbCard(TrackData, out _mb_name))
        {
          // Mobile bank data
          Misc.WriteLog("[KR_BusinessLogicSite] GetCardData (IsMbCard)", Log.Type.Message);
          // Mobile bank cards only return the holder name read by IsMbCard. No balance or kiosk
          // limit is looked up.
          ServiceResponse _serviceResponse = new ServiceResponse();
          _serviceResponse.SaveObject<MoviBankInfoResponse>(new MoviBankInfoResponse()
          {
            name = _mb_name
          });

          return _serviceResponse;
        }
        else
        {
          // Reached when the track data belongs to neither a patron account nor a mobile bank.
          throw new Exception("Unauthorized - GetCardType. Card: " + TrackData + " doesn't belong to this site.");
        }
      }
      catch (Exception _ex)
      {
        Misc.WriteLog("[KR_BusinessLogicSite] GetCardData (Exception) - " + _ex.Message, Log.Type.Message);
        Log.Exception(_ex);
        // The text before " - " becomes the status code. For "Unauthorized - GetCardType...",
        // IndexOf('-') is 13 and Substring(0, 12) is "Unauthorized", which parses
        // case-insensitively. A message with no dash maps to BadRequest.
        var _response = new ServiceResponse()
        {
          code = _ex.Message.IndexOf('-') < 0 ? (int)ErrorStatusCode.BadRequest : (int)Enum.Parse(typeof(ErrorStatusCode), _ex.Message.Substring(0, _ex.Message.IndexOf('-') - 1), true),
          message = _ex.Message.ToString(),
          success = false
        };

        return _response;
      }
    } // GetCardData

    /// <summary>
    /// Pays cash from a patron account through the kiosk. It validates the kiosk and the card,
    /// previews the voucher, posts the redeem and the CountR transaction in one DB_TRX, and only
    /// then commits. TOTAL_REDEEM must pay the whole redeemable amount; ONLY_REDEEMABLE allows a
    /// partial amount. The response merges the voucher HTML from the posting with the concepts from
    /// the preview.
    /// </summary>
    public static ServiceResponse Withdraw(int KioskCode, string KioskProvider, string TrackData, decimal amount, CASH_MODE cashMode = CASH_MODE.TOTAL_REDEEM)
    {
      int _kiosk_id;
      string _kiosk_name;
      bool _kiosk_enabled;
      decimal _amount_per_payment;
      CardData _card_data = new CardData();
      ServiceResponse _service_response;
      ServiceResponse _preview_response;
      ServiceResponse _withdraw_response;

      try
      {
        Misc.WriteLog("[KR_BusinessLogicSite] Withdraw (Validation methods)", Log.Type.Message);

        // Partial withdrawals are refused when the Cashier PartialRedeem.Disabled parameter is
        // set. This check runs before any database work.
        if (cashMode == CASH_MODE.ONLY_REDEEMABLE && GeneralParam.GetBoolean("Cashier", "PartialRedeem.Disabled", false))
        {
          throw new Exception("Unauthorized - The partial withdrawal feature is disabled.");
        }

        // Everything posted below uses this transaction. Any exception before the Commit at the
        // end skips that commit.
        using (DB_TRX _db_trx = new DB_TRX())
        {

          #region Kiosk validation
          if (!IsKioskValid(KioskCode, KioskProvider, out _kiosk_id, out _kiosk_name, out _kiosk_enabled))
          {
            throw new Exception("Forbidden - ProcessDatacenterRequest. IsKioskValid: Error reading External Kiosk.");
          }
          if (!_kiosk_enabled)
          {
            throw new Exception("Forbidden - ProcessDatacenterRequest. GetExternalKioskMaxDevolution: Error Kiosk disabled.");
          }
          // _amount_per_payment is the most this kiosk may pay out in one withdrawal. A failure to
          // read it stops the request.
          if (!Misc.GetExternalKioskMaxDevolution(_kiosk_id, out _amount_per_payment))
          {
            throw new Exception("Forbidden - ProcessDatacenterRequest. GetExternalKioskMaxDevolution: Error reading max payment for kiosk.");
          }
          #endregion

          #region Track data validation
          if (!IsPatronCard(TrackData))
          {
            throw new Exception("Forbidden - ProcessDatacenterRequest. IsPatronCard: Card: " + TrackData + " doesn't belong to this site.");
          }

          Int64 _account_id;
          Int32 _track_number;
          // The account id is read inside this transaction. It is then used for the full card
          // read, the draw check, the preview and the posting.
          if (!CardData.DB_CardGetAccountId(TrackData, out _account_id, out _track_number, _db_trx.SqlTransaction))
          {
            throw new Exception("Unauthorized - ProcessDatacenterRequest. DB_CardGetAccountId: Error reading card.");
          }

          if (!CardData.DB_CardGetAllData(_account_id, _card_data, true))
          {
            throw new Exception("Unauthorized - ProcessDatacenterRequest. DB_CardGetAllData: Error reading card.");
          }

          // Strict comparison: with a kiosk limit of 500, a withdrawal of 500 passes and 500.01 is
          // refused.
          if (amount > _amount_per_payment)
          {
            throw new Exception("Unauthorized - The amount of the withdrawal exceeds, the maximum amount of withdrawal per kiosk.");
          }

          // Blocks only when terminal draw 02 is enabled, its LetWithdrawalWithPendingDraw
          // parameter is false (the default is true), and the account has a pending draw recharge.
          if (GeneralParam.GetBoolean("CashDesk.Draw.02", "Enabled", false)
            && !GeneralParam.GetBoolean("CashDesk.Draw.02", "LetWithdrawalWithPendingDraw", true)
            && TerminalDraw.CheckExistsTerminalDrawRechargeByAccountId(_account_id))
          {
            throw new Exception("Unauthorized - The withdrawal cannot be completed because there is a pending terminal draw.");
          }
          #endregion

          // Withdrawal preview
          Misc.WriteLog("[KR_BusinessLogicSite] Withdraw (Withdraw preview)", Log.Type.Message);
          // The preview supplies the tax and concept breakdown returned to the kiosk. It also
          // refuses accounts that are in a play session before anything is posted.
          _preview_response = WithdrawPreview(_account_id, amount, cashMode);

          if (!_preview_response.success)
          {
            throw new Exception(_preview_response.message);
          }

          // Post withdraw
          CashierSessionInfo _cashier_session_info = Cashier.GetSystemCashierSessionInfo(GU_USER_TYPE.KIOSK, _db_trx.SqlTransaction, _kiosk_name);
          // Gets the kiosk's system cashier session by kiosk name and gets or opens the kiosk's
          // CountR session. Both are created inside the transaction and are used by the posting.
          CountRSession _count_r_session_info = CountRSession.GetorOpenCountRSession(_kiosk_id, _cashier_session_info, _db_trx.SqlTransaction);

          Misc.WriteLog("[KR_BusinessLogicSite] Withdraw (Withdraw)", Log.Type.Message);
          // Posts in the same transaction and with the same cashMode as the preview. Because the
          // mode matches, the casts below to WithdrawResponse or PartialWithdrawResponse fit both
          // responses.
          _withdraw_response = Withdraw(_account_id, amount, KioskCode, _cashier_session_info, _count_r_session_info, _db_trx, cashMode);

          if (!_withdraw_response.success)
          {
            throw new Exception(_withdraw_response.message);
          }

          Misc.WriteLog("[KR_BusinessLogicSite] Withdraw (SqlTransaction.Commit)", Log.Type.Message);
          // The commit is the last step inside the using block, so the redeem, the CountR
          // transaction and the sessions opened above are committed together.
          _db_trx.SqlTransaction.Commit();
        }

        _service_response = new ServiceResponse();
        // The voucher comes from the posting response and the concepts from the preview response.
        // The response type follows cashMode.
        if (cashMode == CASH_MODE.TOTAL_REDEEM)
        {
          _service_response.SaveObject<WithdrawResponse>(new WithdrawResponse()
          {
            htmlVoucher = ((WithdrawResponse)_withdraw_response.data).htmlVoucher,
            concepts = ((WithdrawResponse)_preview_response.data).concepts
          });
        }
        else
        {
          _service_response.SaveObject<PartialWithdrawResponse>(new PartialWithdrawResponse()
          {
            htmlVoucher = ((PartialWithdrawResponse)_withdraw_response.data).htmlVoucher,
            concepts = ((PartialWithdrawResponse)_preview_response.data).concepts
          });
        }

        return _service_response;
      }
      catch (Exception _ex)
      {
        Misc.WriteLog("[KR_BusinessLogicSite] Withdraw (Exception) - " + _ex.Message, Log.Type.Message);
        Log.Exception(_ex);
        // Same prefix parsing as GetCardData. A rethrown inner message such as "Unauthorized -"
        // still yields Unauthorized, because the dash is at index 13.
        ServiceResponse _response = new ServiceResponse()
        {
          code = _ex.Message.IndexOf('-') < 0 ? (int)ErrorStatusCode.BadRequest : (int)Enum.Parse(typeof(ErrorStatusCode), _ex.Message.Substring(0, _ex.Message.IndexOf('-') - 1), true),
          message = _ex.Message.ToString(),
          success = false
        };

        return _response;
      }
    } // Withdraw

    /// <summary>
    /// Adds cash to a mobile bank card from a kiosk and can close the mobile bank session
    /// afterward. It returns true on success. On failure it returns false and Response carries a
    /// code and a message, while the success flag set at the start is not changed on those paths.
    /// </summary>
    public static Boolean Deposit(String MBTrackData, Decimal amount, Boolean CloseMBSession, Int32 KioskCode, String KioskProvider, out ServiceResponse Response)
    {
      MBCardData _mb_card_data;
      CashierSessionInfo _cashier_session_info;
      CountRSession _kiosk_r_session;
      Int64 _mobile_bank_id;
      String _kiosk_name;
      Int32 _kiosk_id;
      Boolean _enabled;
      ServiceResponse _response = new ServiceResponse();
      String _voucher_html;
      String _msg_error;
      CountRTransaction _kiosk_r_trans;
      VoucherMBCardDepositCash _closing_voucher;

      _mb_card_data = new MBCardData();
      _kiosk_name = String.Empty;
      _kiosk_id = 0;
      _enabled = false;
      _voucher_html = String.Empty;
      _msg_error = String.Empty;
      _response.message = String.Empty;
      _closing_voucher = null;

      using (DB_TRX _db_trx = new DB_TRX())
      {
        Misc.WriteLog("[KR_BusinessLogicSite] Deposit (Validation methods)", Log.Type.Message);
        // Starts out successful. Every early return below overwrites only code and message.
        _response.code = 0;
        _response.success = true;

        // Zero and negative amounts are refused before the kiosk or any card is read.
        if (amount <= 0)
        {
          _response.code = (int)ErrorStatusCode.Forbidden;
          _response.message = "ProcessDatacenterRequest. IsMountValid: Error invalid amount to deposit.";
          Log.Error("ProcessDatacenterRequest. IsMountValid: Error invalid amount to deposit.");
          Response = _response;

          return false;
        }

        #region Kiosk validation

        // Unlike GetCardData, a deposit needs the kiosk both to exist and to be enabled.
        if (!IsKioskValid(KioskCode, KioskProvider, out _kiosk_id, out _kiosk_name, out _enabled))
        {
          _response.code = (int)ErrorStatusCode.Forbidden;
          _response.message = "ProcessDatacenterRequest. IsKioskValid: Error reading External Kiosk.";
          Log.Error("ProcessDatacenterRequest. IsKioskValid: Error reading External Kiosk: " + _kiosk_id);
          Response = _response;

          return false;
        }

        if (!_enabled)
        {
          _response.code = (int)ErrorStatusCode.Forbidden;
          _response.message = "ProcessDatacenterRequest. IsKioskValid: Error kiosk disabled.";
          Log.Error("ProcessDatacenterRequest. IsKioskValid: Error Kiosk disabled: " + _kiosk_id);
          Response = _response;

          return false;
        }
        #endregion

        // The system cashier session and the CountR session are taken before the mobile bank
        // checks. The deposit and its CountR record are linked to that cashier session.
        _cashier_session_info = Cashier.GetSystemCashierSessionInfo(GU_USER_TYPE.KIOSK, _db_trx.SqlTransaction, _kiosk_name);
        _kiosk_r_session = CountRSession.GetorOpenCountRSession(_kiosk_id, _cashier_session_info, _db_trx.SqlTransaction);

        #region "Close session"

        // The mobile bank is found by its raw track data. A closed session for it refuses the
        // deposit with Forbidden.
        _mobile_bank_id = MobileBank.DB_MBCardGetIdByTrackData(MBTrackData);

        // Check open MB Session
        if (MobileBank.DB_IsClosedSesionMB(_mobile_bank_id, _db_trx.SqlTransaction))
        {
          _response.code = (int)ErrorStatusCode.Forbidden;
          _response.message = "ProcessDatacenterRequest. MBSessionClose: Mobile bank session is closed.";
          Log.Error("ProcessDatacenterRequest. MBSessionClose: Mobile bank session is closed: " + MBTrackData);
          Response = _response;

          return false;
        }
        #endregion "Close session"

        // Fills _mb_card_data in the context of the kiosk's cashier session. The deposit below
        // uses that data.
        if (!MobileBank.DB_MBCardGetAllData(_mobile_bank_id, _mb_card_data, _cashier_session_info))
        {
          Misc.WriteLog("[KR_BusinessLogicSite] DB_MBCardGetAllData (Reading card)", Log.Type.Message);
          _response.code = (int)ErrorStatusCode.Unauthorized;
          _response.message = "Cash Deposit: DB_MBCardGetAllData. Error reading card. Mobile Bank: " + MBTrackData;
          Log.Error("btn_cash_deposit_Click: DB_MBCardGetAllData. Error reading card. Mobile Bank: " + MBTrackData);
          Response = _response;

          return false;
        }

        // Records kiosk activity under the kiosk code in this transaction before the money moves.
        if (!CountR.DB_UpdateCountRActivity(KioskCode, _db_trx.SqlTransaction))
        {
          Misc.WriteLog("[KR_BusinessLogicSite] DB_UpdateCountRActivity (Error updating the external kiosk session.)", Log.Type.Message);
          _response.code = (int)ErrorStatusCode.Unauthorized;
          _response.message = "Error updating the external kiosk session.";
          Log.Error("Error updating the external kiosk session.");
          Response = _response;

          return false;
        }

        // OperationId is left at 0 and the kiosk id comes from the CountR session. The deposit
        // call receives this record together with the transaction.
        _kiosk_r_trans = new CountRTransaction();
        _kiosk_r_trans.OperationId = 0;
        _kiosk_r_trans.PaidAmount = amount;
        _kiosk_r_trans.CountrId = _kiosk_r_session.KioskId;
        _kiosk_r_trans.LinkedCashierSessionId = _cashier_session_info.CashierSessionId;

        // On success _voucher_html holds the deposit voucher. On failure _msg_error is put into
        // the response message with a "Cash_Deposit: " prefix.
        if (!MobileBank.DB_MBCardCashDeposit(_mb_card_data, amount, _cashier_session_info
                                           , _cashier_session_info.CashierSessionId
                                           , out _voucher_html
                                           , out _msg_error
                                           , true
                                           , _kiosk_r_trans
                                           , _db_trx))
        {
          Misc.WriteLog("[KR_BusinessLogicSite] DB_MBCardCashDeposit (Returning cash)", Log.Type.Message);
          _response.code = (int)ErrorStatusCode.Unauthorized;
          _response.message = "Cash_Deposit: " + _msg_error;
          Log.Error("btn_cash_deposit_Click: " + _msg_error);
          Response = _response;

          return false;
        }

        _response.message = String.Empty;
        // The card data is read again after the deposit so the close uses the updated figures. The
        // cashier session object is then pointed at the mobile bank's own current session and
        // cashier.
        if (CloseMBSession)
        {

          // Reading data...
          MobileBank.DB_MBCardGetAllData(_mobile_bank_id, _mb_card_data, _cashier_session_info);

          int _mb_session_status_code;
          // _mb_session_status_code is received but not checked here. The session id returned
          // replaces the kiosk's cashier session id in the same object.
          _cashier_session_info.CashierSessionId = MobileBank.GetCurrentMBSessionId(_mb_card_data.CardId, out _mb_session_status_code);
          _cashier_session_info.UserId = (Int32)MobileBank.GetCurrentMBCashierId(_cashier_session_info.CashierSessionId);

          // Closing runs in its own transaction, separate from the deposit transaction, and is
          // committed right away. _closing_voucher receives the closing voucher.
          using (DB_TRX _db_trx_close = new DB_TRX())
          {
            // Close card session and card
            MobileBank.DB_MBCloseCashSession(_mb_card_data, _cashier_session_info, _cashier_session_info.UserId, out _closing_voucher, false, _db_trx_close.SqlTransaction);
            _db_trx_close.SqlTransaction.Commit();
          }
        }
      }
      // When a session was closed, its voucher HTML is appended after the deposit voucher, so the
      // kiosk prints both in that order.
      if (_closing_voucher != null)
      {
        _voucher_html += _closing_voucher.VoucherHTML;
      }

      // The deposit result uses the WithdrawResponse shape, with only htmlVoucher set.
      _response.SaveObject<WithdrawResponse>(new WithdrawResponse()
      {
        htmlVoucher = _voucher_html
      });

      Response = _response;

      return true;
    }
    #endregion

    #region private methods

    /// <summary>
    /// Looks the kiosk up by code and provider in COUNTR and returns its id, name and enabled flag.
    /// The result is false when no row is found, when CR_NAME is empty, or on any exception, which
    /// is logged. It opens its own DB_TRX, separate from the caller's.
    /// </summary>
    private static bool IsKioskValid(int KioskCode, string KioskProvider, out int KioskId, out string KioskName, out bool Enabled)
    {
      KioskName = string.Empty;
      KioskId = 0;
      Enabled = false;
      Misc.WriteLog("[KR_BusinessLogicSite] IsKioskValid (Validation Kiosk)", Log.Type.Message);
      try
      {
        using (DB_TRX _db_trx = new DB_TRX())
        {
          StringBuilder _sql_sb = new StringBuilder();

          _sql_sb.Append("SELECT  CR_COUNTR_ID                       ");
          _sql_sb.Append("       , CR_NAME                           ");
          _sql_sb.Append("       , CR_ENABLED                        ");
          _sql_sb.Append("  FROM  COUNTR                             ");
          // The kiosk code from the request is matched to CR_CODE. KioskId receives CR_COUNTR_ID,
          // which is a different column.
          _sql_sb.Append(" WHERE  CR_CODE   = @kioskId               ");
          _sql_sb.Append("   AND  CR_PROVIDER    = @kioskProvider    ");

          using (SqlCommand _cmd = new SqlCommand(_sql_sb.ToString(), _db_trx.SqlTransaction.Connection, _db_trx.SqlTransaction))
          {
            _cmd.Parameters.Add("@kioskId", SqlDbType.Int).Value = KioskCode;
            _cmd.Parameters.Add("@kioskProvider", SqlDbType.NVarChar, 50).Value = KioskProvider;

            using (SqlDataReader _reader = _cmd.ExecuteReader())
            {
              // Only the first matching row is read.
              if (_reader.Read())
              {
                KioskId = _reader.GetInt32(0);
                KioskName = _reader["CR_NAME"].ToString();
                // Only the text "False" counts as disabled. A bit value of true gives "True" and a
                // NULL gives an empty string, so both count as enabled.
                Enabled = _reader["CR_ENABLED"].ToString() == bool.FalseString ? false : true;
              }
            }
          }
        }

        // The name is the test for success, so a kiosk row with an empty name is treated as not
        // found.
        if (string.IsNullOrEmpty(KioskName))
        {
          return false;
        }
      }
      catch (Exception _ex)
      {
        Log.Exception(_ex);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Decides whether the track data maps to a patron account, using a DB_TRX of its own. A failed
    /// lookup is only logged; the result then depends on the account id the lookup left, and 0
    /// means not a patron card.
    /// </summary>
    private static bool IsPatronCard(string TrackData)
    {
      CardData _card_data;
      long _account_id;
      int _track_number;

      _card_data = new CardData();

      Misc.WriteLog("[KR_BusinessLogicSite] IsPatronCard (Validation patron card)", Log.Type.Message);
      using (DB_TRX _db_trx = new DB_TRX())
      {
        if (!CardData.DB_CardGetAccountId(TrackData, out _account_id, out _track_number, _db_trx.SqlTransaction))
        {
          Log.Error("ProcessDatacenterRequest. GetBralaviaBalanceAll: Error reading card.");
        }
      }

      if (_account_id == 0)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Looks for a mobile bank whose track data matches this card and gives back the holder name
    /// (empty when NULL). It returns true only when a non-zero account id is found. Wrong-site
    /// cards, read errors and other exceptions return false.
    /// </summary>
    private static bool IsMbCard(string TrackData, out String name)
    {
      SqlConnection _sql_connection;
      SqlTransaction _sql_trx;
      SqlCommand _sql_cmd;
      SqlDataReader _reader;
      bool _valid;
      long _mobile_bank_id;

      _valid = true;
      _mobile_bank_id = 0;
      name = string.Empty;

      Misc.WriteLog("[KR_BusinessLogicSite] IsMbCard (Validation mobile card)", Log.Type.Message);
      _sql_connection = null;
      _sql_trx = null;
      _sql_cmd = null;

      try
      {
        ExternalTrackData _card_track_data = new ExternalTrackData(TrackData);
        // Rejects cards of other sites before any connection is opened, so the finally block has
        // nothing to release in that case.
        if (!CardData.CheckTrackdataSiteId(_card_track_data))
        {
          Log.Error("GetCardType. Card: " + TrackData + " doesn't belong to this site.");

          return false;
        }

        // 2. query DB availability
        _sql_connection = WGDB.Connection();
        _sql_trx = _sql_connection.BeginTransaction();
        _sql_cmd = new SqlCommand("SELECT MB_ACCOUNT_ID, ISNULL(MB_HOLDER_NAME, '') FROM MOBILE_BANKS WHERE MB_TRACK_DATA = @p1 ");
        _sql_cmd.Connection = _sql_trx.Connection;
        _sql_cmd.Transaction = _sql_trx;

        // The query matches the internal form of the track data, not the string the kiosk sent.
        _sql_cmd.Parameters.Add("@p1", SqlDbType.NVarChar, 50, "MB_TRACK_DATA").Value = _card_track_data.InternalTrackData;

        _reader = null;
        try
        {
          _reader = _sql_cmd.ExecuteReader();
          if (_reader.Read())
          {
            // A row with a NULL account id leaves _mobile_bank_id at 0, which makes the result
            // false.
            if (!_reader.IsDBNull(0))
            {
              _mobile_bank_id = (Int64)_reader[0];
              name = _reader[1].ToString();
            }
          }
        }
        catch (Exception _ex)
        {
          // Read errors are logged and not rethrown, so the commit still runs and the result is
          // false because no id was set.
          Log.Exception(_ex);
        }
        finally
        {
          if (_reader != null)
          {
            _reader.Close();
            _reader.Dispose();
            _reader = null;
          }
        }

        // The transaction is committed here; a failure before it leaves the transaction to be
        // rolled back when finally disposes it.
        _sql_trx.Commit();

        // Any non-zero id counts as a mobile bank card; the sign is not checked.
        if (_mobile_bank_id != 0)
        {
          _valid = true;
        }
        else
        {
          _valid = false;
        }
      }

      catch (Exception _ex)
      {
        Log.Exception(_ex);
        _valid = false;
      }
      finally
      {
        if (_sql_trx != null)
        {
          // Try to rollback transaction, if possible...
          if (_valid && _sql_trx.Connection != null)
          {
            // After the Commit above, SqlTransaction.Connection is null, so a completed lookup
            // skips this Rollback. When _valid is false the transaction is only disposed.
            _sql_trx.Rollback();
          }

          _sql_trx.Dispose();
          _sql_trx = null;
        }

        if (_sql_connection != null)
        {
          _sql_connection.Close();
          _sql_connection = null;
        }
      }

      return _valid;
    }

    /// <summary>
    /// Builds the patron data for GetCardData: balances, holder name, the cashable amount after
    /// taxes for a total redeem, and the kiosk's payout limit. The CardData passed in is filled as
    /// a side effect. Every failure is thrown with a status prefix, and the catch reduces the
    /// message to that prefix.
    /// </summary>
    private static ServiceResponse GetPatronInfo(int KioskId, string TrackData, CardData _card_data)
    {
      Int64 _account_id;
      Int32 _track_number;
      CashAmount _cash_amount;
      Decimal _amount_per_payment;

      _cash_amount = new CashAmount();

      Misc.WriteLog("[KR_BusinessLogicSite] GetPatronInfo (Get patron data)", Log.Type.Message);
      try
      {
        TYPE_CASH_REDEEM _to_redeem;
        TYPE_CASH_REDEEM _to_promo;
        TYPE_CASH_REDEEM _to_offer;
        PromoBalance _chips_prize;

        using (DB_TRX _db_trx = new DB_TRX())
        {
          if (!CardData.DB_CardGetAccountId(TrackData, out _account_id, out _track_number, _db_trx.SqlTransaction))
          {
            throw new Exception("Unauthorized - ProcessDatacenterRequest. DB_CardGetAccountId: Error reading card.");
          }

          if (!CardData.DB_CardGetAllData(_account_id, _card_data, true))
          {
            throw new Exception("Unauthorized - ProcessDatacenterRequest. DB_CardGetAllData: Error reading card.");
          }
          // _tsSplitParameters is read from DataOut before Success is checked. It is only used
          // after the check passes.
          var responseDto = splitController.SplitBusinessLogic.ReadSplitParameters();
          TypeSplitsDto _tsSplitParameters = responseDto.DataOut;

          if (!responseDto.Success)
          {
            throw new Exception("Unauthorized - ProcessDatacenterRequest. DB_CardGetAccountId: Error reading card.");
          }

          // The starting balance combines the account balance with the truncated player tracking
          // points.
          PromoBalance _balance_initial = new PromoBalance(_card_data.AccountBalance,  _card_data.PlayerTracking.TruncatedPoints);

          // TOTAL_REDEEM with an amount of 0 asks for the full redeemable figure.
          // _to_redeem.TotalRedeemAfterTaxes becomes the cashable value sent to the kiosk.
          if (!_cash_amount.CalculateCashAmount(CASH_MODE.TOTAL_REDEEM, _tsSplitParameters, _balance_initial, 0, false, true, false, _card_data, out _chips_prize, out _to_redeem, out _to_promo, out _to_offer, new List<VoucherValidationNumber>(), false))
          {
            throw new Exception("Unauthorized - ProcessDatacenterRequest. DB_CardGetAccountId: Error reading card.");
          }

          // The payout limit is read last, inside the same using block, so it is set for the
          // response below.
          if (!Misc.GetExternalKioskMaxDevolution(KioskId, out _amount_per_payment))
          {
            throw new Exception("Forbidden - ProcessDatacenterRequest. GetExternalKioskMaxDevolution: Error reading max payment for kiosk.");
          }
        }

        ServiceResponse _serviceResponse = new ServiceResponse();

        // balance is CurrentBalance, while the three redeemable and promotional fields come from
        // AccountBalance. cashable is the after-tax amount calculated above.
        _serviceResponse.SaveObject<PatronInfoResponse>(new PatronInfoResponse()
        {
          balance = _card_data.CurrentBalance,
          cashable = _to_redeem.TotalRedeemAfterTaxes,
          maxRepayment = _amount_per_payment,
          name = _card_data.PlayerTracking.HolderName,
          promoNotRedeemable = _card_data.AccountBalance.PromoNotRedeemable,
          promoRedeemable = _card_data.AccountBalance.PromoRedeemable,
          redeemable = _card_data.AccountBalance.Redeemable,
        });

        return _serviceResponse;

      }
      catch (Exception _ex)
      {
        Log.Exception(_ex);
        // The message is cut to the prefix plus " -". For "Forbidden -
        // ProcessDatacenterRequest..." the dash is at index 10, so the message becomes "Forbidden
        // -" and the code becomes Forbidden.
        var _response = new ServiceResponse()
        {
          code = (int)Enum.Parse(typeof(ErrorStatusCode), _ex.Message.Substring(0, _ex.Message.IndexOf('-') - 1), true),
          message = _ex.Message.Substring(0, _ex.Message.IndexOf('-') - 1) + " -",
          success = false
        };

        return _response;
      }
    }

    /// <summary>
    /// Returns the voucher fields as named concepts without posting anything. A tax field is kept
    /// only when its configured percentage is positive, and it is renamed with its configured name.
    /// CashMode only picks the response type, and the preview itself always uses ONLY_REDEEMABLE.
    /// </summary>
    public static ServiceResponse WithdrawPreview(long AccountId, decimal Amount, CASH_MODE CashMode = CASH_MODE.TOTAL_REDEEM)
    {
      ServiceResponse _service_response;
      CardData _card_data = new CardData();
      VoucherPrintPreview _voucher;
      Dictionary<string, decimal> _concepts = new Dictionary<string, decimal>();

      Misc.WriteLog("[KR_BusinessLogicSite] WithdrawPreview (Get withdraw preview)", Log.Type.Message);
      try
      {
        using (new DB_TRX())
        {
          if (!CardData.DB_CardGetAllData(AccountId, _card_data, false))
          {
            throw new Exception("Unauthorized - ProcessDatacenterRequest. WithdrawPreview: Error reading card.");
          }

          // An account with an active play session cannot be previewed. The prefix
          // AccountInPlaySession becomes the response code through the same parsing as the other
          // messages.
          if (_card_data.IsLoggedIn)
          {
            throw new Exception("AccountInPlaySession - Account has a play session");
          }

          AmountInput _amount_input = new AmountInput();
          // The preview always uses the TITO ticket-to-cashier voucher type and ONLY_REDEEMABLE
          // for the requested Amount, whatever CashMode is.
          if (!_amount_input.PreviewVoucherExternalKiosk(Amount, true, Voucher.VoucherTypes.TITO_TICKET_TO_CASHIER, _card_data, CASH_MODE.ONLY_REDEEMABLE, out _voucher))
          {
            throw new Exception("VoucherNotCreated - WithdrawPreview. PreviewVoucher External Kiosk: Error when creating vouvher.");
          }
        }

        // Non-tax fields are copied under their own key. Because Dictionary.Add throws on a
        // repeated key, two fields that give the same concept name end in the catch block.
        foreach (KeyValuePair<string, decimal> _item in _voucher.Fields)
        {
          if (_item.Key.Contains("TAX"))
          {
            // The fourth character of the key is the tax number. For a key "TAX2", Substring(3, 1)
            // is "2", so Cashier Tax.OnPrize.2.Pct must be above 0, and the name comes from
            // Tax.OnPrize.2.Name, or "Tax2" when that is not set.
            if (GeneralParam.GetDecimal("Cashier", "Tax.OnPrize." + _item.Key.Substring(3, 1) + ".Pct", 0) > 0)
            {
              _concepts.Add(GeneralParam.GetString("Cashier", "Tax.OnPrize." + _item.Key.Substring(3, 1) + ".Name", "Tax" + _item.Key.Substring(3, 1)), _item.Value);
            }
          }
          else
          {
            _concepts.Add(_item.Key, _item.Value);
          }
        }

        _service_response = new ServiceResponse();
        // Both response types carry only the concepts here; the caller adds the voucher HTML after
        // posting.
        if (CashMode == CASH_MODE.TOTAL_REDEEM)
        {
          _service_response.SaveObject<WithdrawResponse>(new WithdrawResponse()
          {
            concepts = _concepts
          });
        }
        else
        {
          _service_response.SaveObject<PartialWithdrawResponse>(new PartialWithdrawResponse()
          {
            concepts = _concepts
          });
        }

        return _service_response;
      }
      catch (Exception _ex)
      {
        Log.Exception(_ex);
        // Without a dash, the whole exception text is returned with BadRequest. With a dash, only
        // the prefix plus " -" is returned, as in GetPatronInfo.
        var _response = new ServiceResponse()
        {
          code = _ex.Message.IndexOf('-') < 0 ? (int)ErrorStatusCode.BadRequest : (int)Enum.Parse(typeof(ErrorStatusCode), _ex.Message.Substring(0, _ex.Message.IndexOf('-') - 1), true),
          message = _ex.Message.IndexOf('-') < 0 ? _ex.Message : _ex.Message.Substring(0, _ex.Message.IndexOf('-') - 1) + " -",
          success = false
        };

        return _response;
      }
    }

    /// <summary>
    /// Posts the redeem in the caller's DbTrx and does not commit it. In order, it records kiosk
    /// activity, checks the account again, calculates the redeemable amount, checks Amount against
    /// it, redeems, inserts the CountR transaction and joins the voucher HTML. Errors come back as
    /// a failed response whose message still holds its full text.
    /// </summary>
    private static ServiceResponse Withdraw(Int64 AccountId, Decimal Amount, int KioskCode, CashierSessionInfo CashierSessionInfo, CountRSession CountRSessionInfo, DB_TRX DbTrx, CASH_MODE cashMode = CASH_MODE.TOTAL_REDEEM)
    {
      OperationCode _operation_code;
      ParamsTicketOperation _params_ticket;

      Boolean _iOk;
      String _error_str = String.Empty;

      Currency _chips_amount;
      ArrayList _voucher_list;
      PaymentOrder _payment_order;
      CardData _card_data;

      _card_data = new CardData();
      ServiceResponse _response;

      List<VoucherValidationNumber> _commission_validations;

      Boolean _is_system_redeem;
      Boolean _one_is_open;

      Int64 _operation_id;
      Int64 voucher_id;

      _one_is_open = false;
      _is_system_redeem = true;
      _commission_validations = new List<VoucherValidationNumber>();

      _payment_order = new PaymentOrder();

      CashAmount _cash_amount = new CashAmount();

      Misc.WriteLog("[KR_BusinessLogicSite] Withdraw (Post withdraw)", Log.Type.Message);
      try
      {
        _operation_code = OperationCode.NotSet;
        _operation_id = 0;
        _chips_amount = 0;
        voucher_id = 0;

        // Sets the cashier identity from the kiosk's system cashier session before any redeem work
        // in this method.
        CommonCashierInformation.SetCashierInformation(CashierSessionInfo.CashierSessionId, CashierSessionInfo.UserId, CashierSessionInfo.UserName, CashierSessionInfo.TerminalId, CashierSessionInfo.TerminalName);

        // Activity is recorded before the account checks. A failure later leaves it uncommitted
        // together with everything else in the caller's transaction.
        if (!CountR.DB_UpdateCountRActivity(KioskCode, DbTrx.SqlTransaction))
        {
          throw new Exception("Unauthorized - ln(632) Error updating the external kiosk session.");
        }

        // The card is read again inside the transaction, so the play-session and block checks use
        // the state at posting time rather than preview time.
        CardData.DB_CardGetAllData(AccountId, _card_data, DbTrx.SqlTransaction);
        if (_card_data.IsLoggedIn)
        {
          throw new Exception("Unauthorized - Account has a play session");
        }

        //user local block
        if (_card_data.Blocked == true)
        {
          Log.Error(String.Format("Credit() => IsLoggedIn()(: Error Credit Account. Account is locally blocked. AccountId: {0}, CashierSessionInfo: {1}.", AccountId.ToString(), CashierSessionInfo.ToString()));
          throw new Exception("Unauthorized - Account is locally blocked");
        }

        var _responseDto = splitController.SplitBusinessLogic.ReadSplitParameters();
        var _tsSplitParameters = _responseDto.DataOut;

        if (!_responseDto.Success)
        {
          throw new Exception("Unauthorized - An error has ocurred: ReadSplitParameters()");
        }

        PromoBalance _balance_initial = new PromoBalance(_card_data.AccountBalance, _card_data.PlayerTracking.TruncatedPoints);

        // Partial mode passes the requested amount to the calculation. Total mode passes 0 so the
        // full redeemable amount is calculated.
        Currency _amount = 0;
        if (cashMode == CASH_MODE.ONLY_REDEEMABLE)
        {
          _amount = Amount;
        }

        TYPE_CASH_REDEEM _to_redeem;
        TYPE_CASH_REDEEM _to_promo;
        TYPE_CASH_REDEEM _to_offer;
        PromoBalance _chips_prize;

        // For partial mode the calculation's own error text is placed after "Unauthorized - ";
        // total mode uses a fixed message.
        if (!_cash_amount.CalculateCashAmount(cashMode, _tsSplitParameters, _balance_initial, _amount, false, true, false, _card_data, out _chips_prize, out _to_redeem, out _to_promo, out _to_offer, new List<VoucherValidationNumber>(), false))
        {
          string _error_message;
          if (cashMode == CASH_MODE.ONLY_REDEEMABLE)
          {
            _cash_amount.CalculateCashAmount_GetErrorMessage(_balance_initial.Balance.TotalRedeemable, _amount, _card_data, out _error_message);
            throw new Exception("Unauthorized - " + _error_message);
          }
          else
          {
            throw new Exception("Unauthorized - Withdrawal Error CalculateCashAmount()");
          }
        }

        // With 100 redeemable after taxes: a partial request of 120 fails here; a total request of
        // 120 fails on the next check; a total request of 80 fails on the third check, because
        // total mode needs Amount to equal exactly 100.
        if (_to_redeem.TotalRedeemAfterTaxes < Amount && cashMode == CASH_MODE.ONLY_REDEEMABLE)
        {
          throw new Exception("Unauthorized - Amount exceeds the maximum payable amount");
        }

        if (_to_redeem.TotalRedeemAfterTaxes < Amount)
        {
          throw new Exception("Unauthorized - Withdrawal There's no credit for sending in Bralavia account");
        }

        if (_to_redeem.TotalRedeemAfterTaxes != Amount && cashMode == CASH_MODE.TOTAL_REDEEM)
        {
          throw new Exception("Unauthorized - Withdrawal Not possible to do partial redeem");
        }

        _params_ticket = new ParamsTicketOperation();
        _params_ticket.in_account = _card_data;

        //Different modify Account from Card, for 3 credits
        _params_ticket.withhold = new WithholdData(_card_data);

        // _operation_id is passed by ref starting at 0 and comes back as the redeem's operation.
        // The CountR record below links to it, and _voucher_list holds the vouchers to print.
        _iOk = AccountsRedeem.DB_CardCreditRedeem(AccountId
                                                  , _params_ticket.withhold
                                                  , _payment_order
                                                  , Amount
                                                  , cashMode
                                                  , _commission_validations
                                                  , Bralavia.Constants.Legacy.CreditRedeemSourceOperationType.None
                                                  , null
                                                  , _operation_code
                                                  , DbTrx.SqlTransaction
                                                  , _is_system_redeem
                                                  , CashierSessionInfo
                                                  , out _chips_amount
                                                  , out _voucher_list
                                                  , out _one_is_open
                                                  , out _error_str
                                                  , ref _operation_id
                                                  , null
                                                  , null
                                                  , 0
                                                  , -1
                                                  , false
                                                  , true);

        // An empty error text is replaced with "Unknown", so the message always names a cause
        // before the DB_CardCreditRedeem suffix.
        if (!_iOk)
        {
          _error_str = String.IsNullOrEmpty(_error_str) ? "Unknown" : _error_str;
          throw new Exception($"Unauthorized - Withdrawal An error has ocurred: {_error_str} DB_CardCreditRedeem()");
        }

        // Links the cash paid by the kiosk to the redeem operation, the kiosk and the cashier
        // session. The insert uses the same transaction, so it is committed or left out together
        // with the redeem.
        CountRTransaction _count_r_transaction = new CountRTransaction();
        _count_r_transaction.OperationId = _operation_id;
        _count_r_transaction.CashPaidAmount = Amount;
        _count_r_transaction.CountrId = CountRSessionInfo.KioskId;
        _count_r_transaction.CashierSessionId = CashierSessionInfo.CashierSessionId;

        if (!_count_r_transaction.DB_Insert(DbTrx.SqlTransaction))
        {
          throw new Exception("Unauthorized - Withdrawal Error creating CountR transaction");
        }

        String _voucher_html = String.Empty;
        Voucher _voucherAux = new Voucher();
        _voucherAux.VoucherId = voucher_id;

        // The HTML of every returned voucher is joined in list order into one string.
        foreach (Voucher _voucher in _voucher_list)
        {
          _voucher_html += _voucher.VoucherHTML;
        }

        _response = new ServiceResponse();
        if (cashMode == CASH_MODE.TOTAL_REDEEM)
        {
          _response.SaveObject<WithdrawResponse>(new WithdrawResponse()
          {
            htmlVoucher = _voucher_html
          });
        }
        else
        {
          _response.SaveObject<PartialWithdrawResponse>(new PartialWithdrawResponse()
          {
            htmlVoucher = _voucher_html
          });
        }

        return _response;
      }
      catch (Exception ex)
      {
        Log.Exception(ex);
        // The exception message is returned in full; only the prefix before " - " is parsed into
        // the code.
        var response = new ServiceResponse()
        {
          code = (int)Enum.Parse(typeof(ErrorStatusCode), ex.Message.Substring(0, ex.Message.IndexOf('-') - 1), true),
          message = ex.Message.ToString(),
          success = false
        };

        return response;
      }
    }

    /// <summary>
    /// Hands a request and response pair to CashIO logging for the given kiosk code and tick count,
    /// through a new CashIOServer made for each call.
    /// </summary>
    public static void ManageLog(string Request, string Response, int KioskRedemptionId, int Tick)
    {
      var oCashIO = new CashIOServer();
      oCashIO.CountRCode = KioskRedemptionId;

      oCashIO.ManageLog(Request, Response, Tick);
    }
    #endregion
  }
}
