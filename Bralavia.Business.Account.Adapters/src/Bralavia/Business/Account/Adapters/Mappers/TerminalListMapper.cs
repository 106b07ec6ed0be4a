/*
 * Copies ListType from a domain terminal list into a new WELVOLIA.Common TerminalList; a null
 * input gives an empty TerminalList instead of null.
 */
using WELVOLIA.Common;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class TerminalListMapper
    {
        public TerminalList MapTerminalList(Domain.Entities.TerminalList inputTerminalList)
        {
            if (inputTerminalList == null) return new TerminalList();

            return new TerminalList
            {
                ListType = inputTerminalList.ListType
            };
        }
    }
}
