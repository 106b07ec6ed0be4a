namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The vouchers of an operation undone by track data.
    /// </summary>
    public class UndoOperationByTrackDataOutDto : UndoOperationOutDto
    {
    }
}
