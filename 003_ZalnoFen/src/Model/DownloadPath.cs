using Newtonsoft.Json;

namespace ZalnoFen.Model
{
    /// <summary>
    /// Where a product's content is downloaded from, and the password of an encrypted download.
    /// </summary>
    public class DownloadPath
    {
        [JsonProperty(PropertyName = "contentUrl")]
        public DownloadContentUrl contentUrl { get; set; }

        [JsonProperty(PropertyName = "encryption")]
        public Encryption Encryption { get; set; }
    }

    /// <summary>
    /// The address of the offline (downloadable) copy of the content.
    /// </summary>
    public class DownloadContentUrl
    {
        [JsonProperty(PropertyName = "offline")]
        public string Offline { get; set; }
    }
}
