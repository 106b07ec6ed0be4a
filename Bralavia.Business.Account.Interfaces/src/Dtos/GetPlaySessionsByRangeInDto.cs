using System;
using Bralavia.Business.Account.Domain.Enums;

namespace Bralavia.Business.Account.Interfaces.Dtos
{
    /// <summary>
    /// The request for the play sessions of a terminal started in a date range.
    /// </summary>
    public class GetPlaySessionsByRangeInDto
    {
        public string Terminal { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public AccountType AccountType { get; set; }
    }
}
