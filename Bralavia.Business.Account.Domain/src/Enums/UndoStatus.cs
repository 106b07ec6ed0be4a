/*
 * Undo state of an operation; None is zero, so it is the default value.
 */
namespace Bralavia.Business.Account.Domain.Enums
{
    public enum UndoStatus
    {
        None = 0,
        Undone = 1,
        UndoOperation = 2
    }
}
