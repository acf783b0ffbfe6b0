/*
 * One answer entry, an id with answer text, stored in Realm and listed by
 * ExamSubmitModel.UserAnswer.
 */
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model
{
    public class SubmitUserAnswer : RealmObject
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "answer")]
        public string Answer { get; set; }
    }
}
