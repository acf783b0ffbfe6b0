using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// A training plan's assignment dates, stored under the plan's id and linked as its Report.
    /// </summary>
    public class TrainingAssignmentStatus : RealmObject
    {
        [PrimaryKey]
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("startAt")]
        public string StartAt { get; set; }
        [JsonProperty("endAt")]
        public string EndAt { get; set; }
    }
}
