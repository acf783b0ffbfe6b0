using Newtonsoft.Json;

namespace ZalnoFen.Model
{
    /// <summary>
    /// The body posted to verify a user by phone number.
    /// </summary>
    public class UserVerifyRequest
    {
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
        [JsonProperty(PropertyName = "phoneNumber")]
        public string PhoneNumber { get; set; }
        [JsonProperty(PropertyName = "deviceType")]
        public string DeviceType { get; set; }
        [JsonProperty(PropertyName = "tenantId")]
        public string TenantId { get; set; }
    }
}
