/*
 * A code and text pair carried as one error.
 */
namespace Bralavia.Core.UseCases.Entities
{
    public class MessageError
    {
        public string Code { get; set; }
        public string Value { get; set; }
    }
}
