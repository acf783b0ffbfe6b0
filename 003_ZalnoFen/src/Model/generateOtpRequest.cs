using Newtonsoft.Json;

namespace ZalnoFen.Model
{
    /// <summary>
    /// The body posted to send an OTP to a user.
    /// </summary>
    public class generateOtpRequest
    {
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
        [JsonProperty(PropertyName = "userId")]
        public string UserId { get; set; }
        [JsonProperty(PropertyName = "tenantId")]
        public string TenantId { get; set; }
    }
}
