/*
 * Holds one product's reading progress for one user. Every value, including percentages and times,
 * is kept as a string, so callers must parse them themselves. ReadStatusData is the envelope whose
 * "productReadStatus" key carries it.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace ZalnoFen.Model
{
    public class ProductReadStatus
    {
        [JsonProperty(PropertyName = "productId")]
        public string ProductId { get; set; }

        [JsonProperty(PropertyName = "userId")]
        public string UserId { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// The JSON key is "lastAttempt", not "attempt", while the property is named Attempt.
        /// </summary>
        [JsonProperty(PropertyName = "lastAttempt")]
        public string Attempt { get; set; }

        [JsonProperty(PropertyName = "readPercentage")]
        public string ReadPercentage { get; set; }

        [JsonProperty(PropertyName = "result")]
        public string Result { get; set; }

        [JsonProperty(PropertyName = "updatedTime")]
        public string UpdatedTime { get; set; }

        [JsonProperty(PropertyName = "startAt")]
        public string StartAt { get; set; }

        [JsonProperty(PropertyName = "endAt")]
        public string EndAt { get; set; }
    }

    public class ReadStatusData
    {
        [JsonProperty(PropertyName = "productReadStatus")]
        public ProductReadStatus Status;
    }
}
