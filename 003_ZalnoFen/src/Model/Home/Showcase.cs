/*
 * Realm-stored home showcase entry keyed by an integer id, with camelCase JSON names mapped onto
 * its name, type, active flag and sort position.
 */
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Home
{
    public class Showcase : RealmObject
    {
        [JsonProperty(PropertyName = "id")]
        [PrimaryKey]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
        [JsonProperty(PropertyName = "isActive")]
        public bool IsActive { get; set; }
        [JsonProperty(PropertyName = "sortOrder")]
        public int SortOrder { get; set; }
    }
}
