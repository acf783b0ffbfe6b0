using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// A banner's image paths for phones and tablets.
    /// </summary>
    public class BannerImage : RealmObject
    {
        [JsonProperty("mobile")]
        public string Mobile { get; set; }
        [JsonProperty("tablet")]
        public string Tablet { get; set; }
    }
}
