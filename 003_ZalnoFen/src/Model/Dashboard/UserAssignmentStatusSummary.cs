using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// The user's earned and possible credits for the dashboard; one row is kept.
    /// </summary>
    public class UserAssignmentStatusSummary : RealmObject
    {
        [PrimaryKey]
        [JsonProperty(PropertyName = "actualCredit")]
        public int ActualCredit { get; set; }
        [JsonProperty(PropertyName = "maxCredit")]
        public int MaxCredit { get; set; }
    }
}
