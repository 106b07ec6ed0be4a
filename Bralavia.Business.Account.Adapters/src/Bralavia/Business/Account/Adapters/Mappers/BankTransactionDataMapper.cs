/*
 * Copies bank transaction details from the account domain entity into the WELVOLIA.Common
 * BankTransactionData model. CurrencyExchangeResultMapper uses it for the bank data attached to an
 * exchange result.
 */
using WELVOLIA.Common;
using Bralavia.Business.Account.Domain.Entities;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class BankTransactionDataMapper
    {
        /// <summary>
        /// Every property is copied directly with no conversion. The only name change is casing:
        /// the entity's InAmount becomes inAmount on the model.
        /// </summary>
        public WELVOLIA.Common.BankTransactionData MapBankTransactionData(Domain.Entities.BankTransactionData inputBankTransactionData)
        {
            // A null entity yields an empty model, so an exchange result without bank data still
            // carries a non-null BankTransactionData object.
            return inputBankTransactionData == null
                ? new WELVOLIA.Common.BankTransactionData()
                : new WELVOLIA.Common.BankTransactionData
                  {
                      OperationId = inputBankTransactionData.OperationId,
                      Type = inputBankTransactionData.Type,
                      DocumentNumber = inputBankTransactionData.DocumentNumber,
                      BankName = inputBankTransactionData.BankName,
                      HolderName = inputBankTransactionData.HolderName,
                      BankCountry = inputBankTransactionData.BankCountry,
                      TrackData = inputBankTransactionData.TrackData,
                      inAmount = inputBankTransactionData.InAmount,
                      CurrencyCode = inputBankTransactionData.CurrencyCode,
                      ExpirationDate = inputBankTransactionData.ExpirationDate,
                      RoutingNumber = inputBankTransactionData.RoutingNumber,
                      AccountNumber = inputBankTransactionData.AccountNumber,
                      CardEdited = inputBankTransactionData.CardEdited,
                      Comments = inputBankTransactionData.Comments,
                      CheckDate = inputBankTransactionData.CheckDate,
                      TransactionType = inputBankTransactionData.TransactionType,
                      AccountHolderName = inputBankTransactionData.AccountHolderName
                  };
        }
    }
}
