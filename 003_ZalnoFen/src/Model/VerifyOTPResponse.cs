using Newtonsoft.Json;

namespace ZalnoFen.Model
{
    /// <summary>
    /// The answer to an OTP check.
    /// </summary>
    public class VerifyOTPResponse
    {
        /// <summary>
        /// "true" or "false", passed on to the screen as text.
        /// </summary>
        [JsonProperty(PropertyName = "isValid")]
        public string IsValid { get; set; }
    }
}
