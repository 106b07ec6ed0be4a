namespace Bralavia.Business.Common.Domain.Enums
{
    /// <summary>
    /// The kind of action a permission check is made for.
    /// </summary>
    public enum TypeOperation
    {
        UNDO_OPERATION = 1
    }
}
