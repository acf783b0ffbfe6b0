/*
 * Maps a JSON body whose "contentUrl" object gives an online address string, an integer asset
 * revision id and a content type; the nested ContentUrl class shapes that inner object.
 */
namespace ZalnoFen.Model
{
    using Newtonsoft.Json;

    public class ReaderData
    {
        [JsonProperty(PropertyName = "contentUrl")]
        public ContentUrl contentUrl { get; set; }

        public class ContentUrl
        {
            [JsonProperty(PropertyName = "online")]
            public string online { get; set; }

            [JsonProperty(PropertyName = "assetRevisionId")]
            public int assetRevisionId { get; set; }

            [JsonProperty(PropertyName = "contentType")]
            public string contentType { get; set; }
        }
    }
}
