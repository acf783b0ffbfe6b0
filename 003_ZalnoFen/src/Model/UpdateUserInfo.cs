using Newtonsoft.Json;

namespace ZalnoFen.Model
{
    /// <summary>
    /// The profile fields a user may change.
    /// </summary>
    public class UpdateUserInfo
    {
        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }
        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }
    }
}
