/*
 * Holds an expired token and its refresh token, which Newtonsoft.Json reads and writes under the
 * keys expiredToken and refreshToken.
 */
using Newtonsoft.Json;
namespace ZalnoFen.Cloud.Model
{
    public class RefreshTockenData
    {
        [JsonProperty(PropertyName = "expiredToken")]
        public string ExpiredTocken { get; set; }

        [JsonProperty(PropertyName = "refreshToken")]
        public string RefreshTocken { get; set; }
    }
}
