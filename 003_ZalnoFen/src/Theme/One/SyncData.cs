/*
 * Holds a sync reply's server time as text and its paging block, read from "_pagination".
 */
using Newtonsoft.Json;

namespace ZalnoFen.Theme.One
{
    public class SyncData
    {
        [JsonProperty(PropertyName = "serverTime")]
        public string ServerTime { get; set; }

        [JsonProperty(PropertyName = "_pagination")]
        public Pagination Pagination { get; set; }
    }
}
