/*
 * Builds the domain Ticket entity from a WELVOLIA.CommonA.Ticket by copying each field across
 * under its domain name, and hands only the Taxes member to a CountRTaxesMapper for its own
 * conversion. A null source gives back an empty Ticket, so the method never returns null.
 */
using Bralavia.Business.Account.Domain.Entities;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class TicketMapper
    {
        /// <summary>
        /// Created once in the constructor and reused by every MapTicket call on this instance.
        /// </summary>
        private readonly CountRTaxesMapper _countRTaxesMapper;

        public TicketMapper()
        {
            _countRTaxesMapper = new CountRTaxesMapper();
        }

        public Ticket MapTicket(WELVOLIA.CommonA.Ticket modelTicket)
        {
            // A null source is answered with a default-constructed Ticket instead of null, so its
            // members keep whatever defaults the Ticket type sets.
            if (modelTicket == null)
            {
                return new Ticket();
            }
            // Apart from Taxes, each value is assigned without conversion and only the spelling of
            // the name changes: Amt_0 becomes Amt0, CreatedAccountID becomes CreatedAccountId and
            // TicketID becomes TicketId. A new source field needs its own line here, or it stays
            // at its default in the result.
            return new Ticket
            {
                AccountPromoId = modelTicket.AccountPromoId,
                Address1 = modelTicket.Address1,
                Address2 = modelTicket.Address2,
                Amount = modelTicket.Amount,
                Amt0 = modelTicket.Amt_0,
                Amt1 = modelTicket.Amt_1,
                CollectedMoneyCollection = modelTicket.CollectedMoneyCollection,
                CreatedAccountId = modelTicket.CreatedAccountID,
                CreatedDateTime = modelTicket.CreatedDateTime,
                CreatedPlaySessionId = modelTicket.CreatedPlaySessionId,
                CreatedTerminalId = modelTicket.CreatedTerminalId,
                CreatedTerminalName = modelTicket.CreatedTerminalName,
                CreatedTerminalType = modelTicket.CreatedTerminalType,
                Cur0 = modelTicket.Cur_0,
                Cur1 = modelTicket.Cur_1,
                ExpirationDateTime = modelTicket.ExpirationDateTime,
                LastActionAccountId = modelTicket.LastActionAccountID,
                LastActionDateTime = modelTicket.LastActionDateTime,
                LastActionTerminalId = modelTicket.LastActionTerminalID,
                LastActionTerminalName = modelTicket.LastActionTerminalName,
                LastActionTerminalType = modelTicket.LastActionTerminalType,
                MachineTicketNumber = modelTicket.MachineTicketNumber,
                MoneyCollectionId = modelTicket.MoneyCollectionID,
                PoolId = modelTicket.PoolID,
                PromotionId = modelTicket.PromotionID,
                Status = modelTicket.Status,
                Taxes = _countRTaxesMapper.MapCountRTaxes(modelTicket.Taxes),
                TicketId = modelTicket.TicketID,
                TicketType = modelTicket.TicketType,
                TransactionId = modelTicket.TransactionId,
                ValidationNumber = modelTicket.ValidationNumber,
                ValidationType = modelTicket.ValidationType
            };
        }
    }
}
