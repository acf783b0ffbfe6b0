/*
 * Newtonsoft.Json serializes each property under the camel-case name in its JsonProperty
 * attribute; UserId goes out as a JSON number and the others as strings.
 */
using Newtonsoft.Json;

namespace ZalnoFen.Model
{
    /// <summary>
    /// The body posted to check an OTP.
    /// </summary>
    public class VerifyOTPRequest
    {
        [JsonProperty(PropertyName = "otp")]
        public string Otp { get; set; }
        [JsonProperty(PropertyName = "userId")]
        public long UserId { get; set; }
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
        [JsonProperty(PropertyName = "tenantId")]
        public string TenantId { get; set; }
    }
}
