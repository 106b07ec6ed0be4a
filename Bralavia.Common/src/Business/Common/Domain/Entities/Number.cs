/*
 * Wraps a count as an int, used by PlaySessionDto's PlayedCount and WonCount.
 */
namespace Bralavia.Business.Common.Domain.Entities
{
    public class Number
    {
        public int Int32 { get; set; }
    }
}
