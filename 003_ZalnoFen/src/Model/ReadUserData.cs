using Newtonsoft.Json;

namespace ZalnoFen.Model
{
    /// <summary>
    /// The body of a profile update; the changed fields sit under "user".
    /// </summary>
    public class ReadUserData
    {
        [JsonProperty(PropertyName = "user")]
        public UpdateUserInfo Data { get; set; }
    }
}
