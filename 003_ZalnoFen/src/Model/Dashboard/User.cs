/*
 * Maps a dashboard user record from JSON: identity, name, email, type and an active flag. Created,
 * updated and login times are kept as unparsed strings.
 */
using System;
using Newtonsoft.Json;

namespace ZalnoFen.Model.Dashboard
{
    public class User
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// The user type arrives as free text, not as an enum.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("createdTime")]
        public string CreatedTime { get; set; }

        [JsonProperty("updatedTime")]
        public string UpdatedTime { get; set; }

        [JsonProperty("loginAt")]
        public string LoginAt { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }

    }
}
