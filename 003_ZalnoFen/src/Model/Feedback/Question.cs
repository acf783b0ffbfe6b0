using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Feedback
{
    /// <summary>
    /// One survey question with its answer options.
    /// </summary>
    public class Question : RealmObject
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        /// <summary>
        /// The question kind, which picks the form row: single or multiple choice, true/false,
        /// yes/no, Likert or text.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public int Type { get; set; }
        [JsonProperty(PropertyName = "prompt")]
        public string Prompt { get; set; }
        [JsonProperty(PropertyName = "optionItems")]
        public IList<OptionItem> optionItems { get; }
    }
}
