/*
 * Holds the body that the login call posts: the user name and password plus the platform, request
 * type and tenant ids, written by Json.NET under the camel-case key set on each property.
 */
using Newtonsoft.Json;

namespace ZalnoFen.Model
{
    /// <summary>
    /// The body posted to the login call.
    /// </summary>
    public class UserLoginRequest
    {
        [JsonProperty(PropertyName = "userName")]
        public string UserName { get; set; }
        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }
        [JsonProperty(PropertyName = "platformId")]
        public string PlatformId { get; set; }
        [JsonProperty(PropertyName = "requestType")]
        public string RequestType { get; set; }
        [JsonProperty(PropertyName = "tenantId")]
        public string TenantId { get; set; }
    }
}
