using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// A product's or training plan's descriptive details.
    /// </summary>
    public class Meta : RealmObject
    {
        /// <summary>
        /// "free" marks a product offered without purchase.
        /// </summary>
        [JsonProperty("businessModel")]
        public string BusinessModel { get; set; }
        /// <summary>
        /// Duration in minutes; 0 when not given.
        /// </summary>
        [JsonProperty("duration")]
        public int Duration { get; set; }
        [JsonProperty("objective")]
        public string Objective { get; set; }
        [JsonProperty("publisher")]
        public string Publisher { get; set; }
    }
}
