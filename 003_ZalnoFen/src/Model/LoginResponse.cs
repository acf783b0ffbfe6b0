using Newtonsoft.Json;

namespace ZalnoFen.Model
{
    /// <summary>
    /// The token pair returned by login, token refresh and tenant token calls.
    /// </summary>
    public class LoginResponse
    {
        [JsonProperty(PropertyName = "token")]
        public string Tocken { get; set; }
        [JsonProperty(PropertyName = "refreshToken")]
        public string RefreshTocken { get; set; }
        /// <summary>
        /// Present when the call asked for userData=true.
        /// </summary>
        [JsonProperty(PropertyName = "userData")]
        public UserData UserData { get; set; }
    }
}
