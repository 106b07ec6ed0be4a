namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The sequence number a voucher was given.
    /// </summary>
    public class SequenceIdDto
    {
        public long Value { get; set; }
    }
}
