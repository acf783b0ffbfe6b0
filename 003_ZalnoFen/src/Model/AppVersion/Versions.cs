/*
 * Maps one app release entry from JSON: its platform, type, version text, description and release
 * date, plus flags for active, outdated and mandatory-upgrade status.
 */
using System;
using Newtonsoft.Json;

namespace ZalnoFen.Model.AppVersion
{
    public class Versions
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("platform")]
        public string Platform { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        /// <summary>
        /// The version code arrives and is kept as text, not as a number.
        /// </summary>
        [JsonProperty("versionCode")]
        public string VersionCode { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }
        [JsonProperty("isOutdated")]
        public bool IsOutdated { get; set; }
        [JsonProperty("isMandatoryUpgrade")]
        public bool IsMandatoryUpgrade { get; set; }
        /// <summary>
        /// The release date stays an unparsed string, so no date format is checked here.
        /// </summary>
        [JsonProperty("releaseDate")]
        public string ReleaseDate { get; set; }
    }
}
