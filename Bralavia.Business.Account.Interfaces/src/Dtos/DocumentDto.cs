namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// A scanned document of an account holder.
    /// </summary>
    public class DocumentDto
    {
        public string Name { get; set; }
        public byte[] Content { get; set; }
    }
}
