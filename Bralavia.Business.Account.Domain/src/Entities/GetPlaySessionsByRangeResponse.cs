/*
 * Returns matching play sessions, and the constructor creates an empty list so the collection is
 * not null on a new instance.
 */
using System.Collections.Generic;
using Bralavia.Business.Account.Domain.Enums;

namespace Bralavia.Business.Account.Domain.Entities
{
    public class GetPlaySessionsByRangeResponse
    {
        public IList<PlaySessionsByRange> playSessionsByRanges { get; set; }

        public GetPlaySessionsByRangeResponse()
        {
            playSessionsByRanges = new List<PlaySessionsByRange>();
        }
    }
}
