/*
 * Models a bulk answer submission: a list of items, each pairing a revision id with a list of
 * answers, plus the time spent and a submit flag. ExamId has no JsonProperty, so Json.NET writes
 * it under its own name, ExamId.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZalnoFen.com.dorvanor.reader.models
{
    public class BulkSubmit
    {
        [JsonProperty(PropertyName = "items")]
        public List<SubmitItem> Items { get; set; }
        [JsonProperty(PropertyName = "timeSpent")]
        public int TimeSpent { get; set; }
        [JsonProperty(PropertyName = "submit")]
        public bool Submit { get; set; }
        public int ExamId { get; set; }
    }

    public class SubmitItem
    {
        [JsonProperty(PropertyName = "itemRevisionId")]
        public int ItemRevesionId { get; set; }
        [JsonProperty(PropertyName = "userAnswer")]
        public List<UserAttemtedAnswer> UserAnswer { get; set; }
    }
}
