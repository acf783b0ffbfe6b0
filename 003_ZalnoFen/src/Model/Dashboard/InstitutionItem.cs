/*
 * Holds an institution's name and its Settings object, read from the JSON keys "name" and
 * "settings" and stored as a Realm object.
 */
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// An institution's name and settings.
    /// </summary>
    public class InstitutionItem : RealmObject
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "settings")]
        public Settings InstitutionSettings { get; set; }
    }
}
