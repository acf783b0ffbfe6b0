using Newtonsoft.Json;

namespace ZalnoFen.Model
{
    /// <summary>
    /// A user's profile as the account service returns it, with login and after a profile update.
    /// </summary>
    public class UserData
    {
        /// <summary>
        /// The user id as the account calls hand it out (encoded), as the mobile-number confirmation takes it.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }
        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }
        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }
        [JsonProperty(PropertyName = "department")]
        public string Department { get; set; }
        [JsonProperty(PropertyName = "employeeCode")]
        public string EmployeeCode { get; set; }
        [JsonProperty(PropertyName = "designation")]
        public string Designation { get; set; }
        [JsonProperty(PropertyName = "userTypeName")]
        public string UserTypeName { get; set; }
        /// <summary>
        /// Whether the user's mobile number is confirmed; a login with an unconfirmed one confirms it first.
        /// </summary>
        [JsonProperty(PropertyName = "phoneVerified")]
        public bool PhoneVerified { get; set; }
    }
}
