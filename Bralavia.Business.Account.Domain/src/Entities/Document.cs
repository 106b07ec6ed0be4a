/*
 * A named file whose raw bytes are held in Content.
 */
namespace Bralavia.Business.Account.Domain.Entities
{
    public class Document
    {
        public string Name { get; set; }
        public byte[] Content { get; set; }
    }
}
