/*
 * Converts the domain result of a currency exchange into the WELVOLIA.Common
 * CurrencyExchangeResult model. Amounts, rate, decimals, commissions, promotion data and type
 * fields are copied directly, and the bank transaction details are handed to
 * BankTransactionDataMapper.
 */
using WELVOLIA.Common;
using Bralavia.Business.Account.Domain.Entities;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class CurrencyExchangeResultMapper
    {
        private readonly BankTransactionDataMapper _bankTransactionDataMapper;

        public CurrencyExchangeResultMapper()
        {
            _bankTransactionDataMapper = new BankTransactionDataMapper();
        }

        /// <summary>
        /// Property names match exactly on both sides, including WasForeingCurrency, Comission and
        /// CardComissions. A change to either type must keep each pair in step here.
        /// </summary>
        public WELVOLIA.Common.CurrencyExchangeResult MapCurrencyExchangeResult(Domain.Entities.CurrencyExchangeResult inputCurrencyExchangeResult)
        {
            // Unlike the other single-object mappers in this folder, a null entity yields null,
            // not an empty model, so callers must check the result. For a non-null entity with no
            // bank data, BankTransactionData still comes back as an empty model, because
            // BankTransactionDataMapper returns a new object for null input.
            return inputCurrencyExchangeResult == null
                ? null
                : new WELVOLIA.Common.CurrencyExchangeResult
                  {
                      InAmount = inputCurrencyExchangeResult.InAmount,
                      AccountPromotionId = inputCurrencyExchangeResult.AccountPromotionId,
                      InCurrencyCode = inputCurrencyExchangeResult.InCurrencyCode,
                      OutCurrencyCode = inputCurrencyExchangeResult.OutCurrencyCode,
                      ChangeRate = inputCurrencyExchangeResult.ChangeRate,
                      Decimals = inputCurrencyExchangeResult.Decimals,
                      WasForeingCurrency = inputCurrencyExchangeResult.WasForeingCurrency,
                      GrossAmount = inputCurrencyExchangeResult.GrossAmount,
                      Comission = inputCurrencyExchangeResult.Comission,
                      NetAmountSplit1 = inputCurrencyExchangeResult.NetAmountSplit1,
                      NetAmountSplit2 = inputCurrencyExchangeResult.NetAmountSplit2,
                      NR2Amount = inputCurrencyExchangeResult.NR2Amount,
                      CardPrice = inputCurrencyExchangeResult.CardPrice,
                      CardComissions = inputCurrencyExchangeResult.CardComissions,
                      ArePromotionsEnabled = inputCurrencyExchangeResult.ArePromotionsEnabled,
                      InType = inputCurrencyExchangeResult.InType,
                      SubType = inputCurrencyExchangeResult.SubType,
                      BankTransactionData = _bankTransactionDataMapper.MapBankTransactionData(inputCurrencyExchangeResult.BankTransactionData),
                      NetAmountDevolution = inputCurrencyExchangeResult.NetAmountDevolution
                  };
        }
    }
}
