using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Feedback
{
    /// <summary>
    /// One answer option of a survey question.
    /// </summary>
    public class OptionItem : RealmObject
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "prompt")]
        public string Prompt { get; set; }
    }
}
