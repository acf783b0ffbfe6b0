using Newtonsoft.Json;

namespace ZalnoFen.Model
{
    /// <summary>
    /// One entry of the dynamic product status reply; UpdateDynamicStatus copies it onto the
    /// stored assignment with the same id.
    /// </summary>
    public class DynamicStatus
    {
        [JsonProperty(PropertyName = "assignmentId")]
        public int AssignmentId { get; set; }
        [JsonProperty(PropertyName = "lastAttempt")]
        public int LastAttempt { get; set; }
        [JsonProperty(PropertyName = "lastAttemptStatus")]
        public string LastAttemptStatus { get; set; }
        [JsonProperty(PropertyName = "productStatus")]
        public string ProductStatus { get; set; }
        [JsonProperty(PropertyName = "readPercentage")]
        public string ReadPercentage { get; set; }
        [JsonProperty(PropertyName = "score")]
        public string Score { get; set; }
        [JsonProperty(PropertyName = "minScore")]
        public string MinScore { get; set; }
        [JsonProperty(PropertyName = "isExpired")]
        public bool IsExpired { get; set; }
    }
}
