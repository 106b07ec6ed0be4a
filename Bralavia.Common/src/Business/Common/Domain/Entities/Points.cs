using System.Data.SqlTypes;
using System.Text.Json.Serialization;

namespace Bralavia.Business.Common.Domain.Entities
{
    public class Points
    {
        public decimal Value { get; set; }

        /// <summary>
        /// Value as SqlMoney (a null SqlMoney sets 0); left out of JSON, which carries Value.
        /// </summary>
        [JsonIgnore]
        public SqlMoney SqlMoney
        {
            get => Value;
            set => Value = value.IsNull ? 0 : value.Value;
        }
    }
}
