/*
 * Holds the "appVersions" array as Versions records; the list stays null until deserialized.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZalnoFen.Model.AppVersion
{
    public class AppVersions
    {
        [JsonProperty("appVersions")]
        public List<Versions> Versions;

        public AppVersions()
        {
        }
    }
}
