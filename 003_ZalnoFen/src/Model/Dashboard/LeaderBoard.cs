using Newtonsoft.Json;

namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// One row of the leaderboard, read from the stored leaderboard JSON.
    /// </summary>
    public class LeaderBoard
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "department")]
        public string Department { get; set; }
        [JsonProperty(PropertyName = "rank")]
        public int Rank { get; set; }
        [JsonProperty(PropertyName = "score")]
        public int Score { get; set; }
    }
}
