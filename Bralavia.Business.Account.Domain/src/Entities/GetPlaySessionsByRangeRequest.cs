/*
 * Filters play sessions by terminal, by a start and end date, and by account type.
 */
using System;
using Bralavia.Business.Account.Domain.Enums;

namespace Bralavia.Business.Account.Domain.Entities
{
    public class GetPlaySessionsByRangeRequest
    {
        public string Terminal { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public AccountType Type { get; set; }
    }
}
