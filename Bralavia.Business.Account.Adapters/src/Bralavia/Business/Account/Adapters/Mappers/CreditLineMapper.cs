/*
 * Maps credit lines both ways between the WELVOLIA.Common.CreditLines model and the account domain
 * entity. The id, account id, status and Exists flag are copied directly. The extension, limit and
 * spent amounts go through one shared CurrencyMapper in both directions.
 */
using WELVOLIA.Common.CreditLines;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Common.Adapters.Mappers;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class CreditLineMapper
    {
        /// <summary>
        /// Shared by both MapCreditLine overloads, converting the three amounts whichever way the
        /// mapping runs.
        /// </summary>
        private readonly Bralavia.Business.Common.Adapters.Mappers.CurrencyMapper _currencyMapper;

        public CreditLineMapper()
        {
            _currencyMapper = new Bralavia.Business.Common.Adapters.Mappers.CurrencyMapper();
        }

        /// <summary>
        /// Model to domain. A null model gives an empty entity rather than null.
        /// </summary>
        public Bralavia.Business.Account.Domain.Entities.CreditLine MapCreditLine(WELVOLIA.Common.CreditLines.CreditLine creditLine)
        {
            return creditLine == null
                ? new Bralavia.Business.Account.Domain.Entities.CreditLine()
                : new Bralavia.Business.Account.Domain.Entities.CreditLine
                  {
                      AccountId = creditLine.AccountId,
                      Exists = creditLine.Exists,
                      Id = creditLine.Id,
                      Status = creditLine.Status,
                      ExtensionAmount = _currencyMapper.MapCurrency(creditLine.ExtensionAmount),
                      LimitAmount = _currencyMapper.MapCurrency(creditLine.LimitAmount),
                      SpentAmount = _currencyMapper.MapCurrency(creditLine.SpentAmount)
                  };
        }

        /// <summary>
        /// Domain to model, mirroring the overload above with the same seven fields. Both overloads
        /// take reference types, so a call with a bare null literal does not compile without a
        /// cast.
        /// </summary>
        public WELVOLIA.Common.CreditLines.CreditLine MapCreditLine(Bralavia.Business.Account.Domain.Entities.CreditLine creditLineData)
        {
            return creditLineData == null
                ? new WELVOLIA.Common.CreditLines.CreditLine()
                : new WELVOLIA.Common.CreditLines.CreditLine
                  {
                      AccountId = creditLineData.AccountId,
                      Exists = creditLineData.Exists,
                      ExtensionAmount = _currencyMapper.MapCurrency(creditLineData.ExtensionAmount),
                      Id = creditLineData.Id,
                      LimitAmount = _currencyMapper.MapCurrency(creditLineData.LimitAmount),
                      SpentAmount = _currencyMapper.MapCurrency(creditLineData.SpentAmount),
                      Status = creditLineData.Status
                  };
        }
    }
}
