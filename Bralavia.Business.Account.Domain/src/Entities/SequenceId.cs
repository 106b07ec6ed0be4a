namespace Bralavia.Business.Account.Domain.Entities
{
    /// <summary>
    /// The sequence number a voucher was given.
    /// </summary>
    public class SequenceId
    {
        public long Value { get; set; }
    }
}
