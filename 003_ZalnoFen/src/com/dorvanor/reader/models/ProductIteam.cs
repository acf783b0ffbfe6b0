/*
 * Maps one JSON record with camelCase keys onto typed properties through Json.NET attributes,
 * holding an id, reading progress, scores and a status.
 */
using Newtonsoft.Json;

namespace ZalnoFen.com.dorvanor.reader.models
{
    public class ProductIteam
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [JsonProperty(PropertyName = "readPercentage")]
        public string ReadPercentage { get; set; }

        [JsonProperty(PropertyName = "lastReadPage")]
        public int LastReadPage { get; set; }

        /// <summary>
        /// MinScore and RawScore are strings while MaxScore is an int, so callers must parse them
        /// before comparing with MaxScore.
        /// </summary>
        [JsonProperty(PropertyName = "minScore")]
        public string MinScore { get; set; }


        [JsonProperty(PropertyName = "rawScore")]
        public string RawScore { get; set; }

        [JsonProperty(PropertyName = "maxScore")]
        public int MaxScore { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }
    }
}
