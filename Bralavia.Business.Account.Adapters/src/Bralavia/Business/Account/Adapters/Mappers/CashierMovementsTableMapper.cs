/*
 * Builds a WELVOLIA.Common CashierMovementsTable from the domain entity. The cashier session info
 * is converted through the Common CashierSessionInfoMapper, and the table to save is carried over
 * as is.
 */
using WELVOLIA.Common;
using Bralavia.Business.Account.Domain.Entities;
using Bralavia.Business.Common.Adapters.Mappers;

namespace Bralavia.Business.Account.Adapters.Mappers
{
    public class CashierMovementsTableMapper
    {
        private readonly Bralavia.Business.Common.Adapters.Mappers.CashierSessionInfoMapper _cashierSessionInfoMapper;
        public CashierMovementsTableMapper()
        {
            _cashierSessionInfoMapper = new Bralavia.Business.Common.Adapters.Mappers.CashierSessionInfoMapper();
        }

        public WELVOLIA.Common.CashierMovementsTable MapCashierMovementsTable(Domain.Entities.CashierMovementsTable inputCashierMovementsTable)
        {
            // The model's constructor takes a CashierSessionInfo, so a null entity still gets a
            // table, built around a new empty session info. In that case DataTableToSave is never
            // assigned.
            return inputCashierMovementsTable == null
                ? new WELVOLIA.Common.CashierMovementsTable(new WELVOLIA.Common.CashierSessionInfo())
                : new WELVOLIA.Common.CashierMovementsTable(_cashierSessionInfoMapper.MapCashierSessionInfo(inputCashierMovementsTable.CashierSessionInfo))
                  {
                      DataTableToSave = inputCashierMovementsTable.DataTableToSave
                  };
        }
    }
}
