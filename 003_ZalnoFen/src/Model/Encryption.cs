/*
 * Realm-stored record of encryption material whose JSON fields map to lowercase names.
 */
using System;
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model
{
    public class Encryption : RealmObject
    {
        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("iv")]
        public string Iv { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }
        /// <summary>
        /// Has no JsonProperty, so Json.NET reads and writes it under its own name.
        /// </summary>
        public string EncryptionKey { get; set; }
    }
}
