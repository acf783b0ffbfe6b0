using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// A certificate file: its name and where to download it.
    /// </summary>
    public class Certificate : RealmObject
    {
        [JsonProperty(PropertyName = "fileName")]
        public string FileName { get; set; }
        [JsonProperty(PropertyName = "filePath")]
        public string FilePath { get; set; }
    }
}
