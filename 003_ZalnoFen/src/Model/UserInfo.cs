using Newtonsoft.Json;

namespace ZalnoFen.Model
{
    /// <summary>
    /// The claims in a JWT's payload, as CommonUtils.GetUserInfo returns them.
    /// </summary>
    public class UserInfo
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }
        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }
        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }
        /// <summary>
        /// Expiry in seconds since 1970, kept as text and parsed by the callers.
        /// </summary>
        [JsonProperty(PropertyName = "exp")]
        public string Exp { get; set; }
        [JsonProperty(PropertyName = "userId")]
        public string UserID { get; set; }
        /// <summary>
        /// The issuer, which is the tenant id.
        /// </summary>
        [JsonProperty(PropertyName = "iss")]
        public string Iss { get; set; }
        [JsonProperty(PropertyName = "institutionId")]
        public string InstitutionId { get; set; }
        [JsonProperty(PropertyName = "temporaryLogin")]
        public bool TemporaryLogin { get; set; }
        [JsonProperty(PropertyName = "admin")]
        public bool Admin { get; set; }
    }
}
