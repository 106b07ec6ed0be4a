using System.Data;

namespace WELVOLIA.Common
{
  /// <summary>
  /// The cashier movements of one cashier session, gathered before they are saved.
  /// </summary>
  public class CashierMovementsTable
  {
    public CashierSessionInfo CashierSessionInfo { get; private set; }
    public DataTable DataTableToSave { get; set; }

    public CashierMovementsTable(CashierSessionInfo CashierSessionInfo)
    {
      this.CashierSessionInfo = CashierSessionInfo;
    }
  }
}
