using Newtonsoft.Json;

namespace ZalnoFen.Model
{
    /// <summary>
    /// The user found by a verify call; the OTP call returns the same shape.
    /// </summary>
    public class UserVerifyResponse
    {
        [JsonProperty(PropertyName = "userId")]
        public string UserId { get; set; }
        [JsonProperty(PropertyName = "fullName")]
        public string FullName { get; set; }
        [JsonProperty(PropertyName = "senderId")]
        public string SenderId { get; set; }
        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }
    }
}
