/*
 * Describes a test instance setup, read or sent as JSON under a testInstance key. TestInstance
 * holds the exam settings. It also holds a list of Rules, each pairing Metadatas name-value
 * filters with its own question count, and a CopySession that names another test instance and
 * whether its session items are randomized. Counts and the start time are kept as strings, so
 * callers must parse them.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Manifest
{
    public class ExamTestInstances
    {
        [JsonProperty(PropertyName = "testInstance")]
        public TestInstance TestInstance { get; set; }
    }

    public class TestInstance
    {
        [JsonProperty(PropertyName = "typeName")]
        public string TypeName { get; set; }
        [JsonProperty(PropertyName = "randomizeAnswer")]
        public bool RandomizeAnswer { get; set; }
        /// <summary>
        /// Held as text, not a number, so deserialization does not check that it is numeric.
        /// </summary>
        [JsonProperty(PropertyName = "maxAttempts")]
        public string MaxAttempts { get; set; }
        [JsonProperty(PropertyName = "noOfQuestions")]
        public string NoOfQuestions { get; set; }
        [JsonProperty(PropertyName = "course")]
        public string Course { get; set; }
        [JsonProperty(PropertyName = "startAt")]
        public string StartAt { get; set; }
        /// <summary>
        /// Null when the JSON has no rules key, since no default list is set.
        /// </summary>
        [JsonProperty(PropertyName = "rules")]
        public List<Rules> Rules { get; set; }
        [JsonProperty(PropertyName = "copySession")]
        public CopySession CopySession { get; set; }
        [JsonProperty(PropertyName = "updateItemCount")]
        public bool UpdateItemCount { get; set; }
        [JsonProperty(PropertyName = "allItemReturn")]
        public bool AllItemReturn { get; set; }
    }

    public class CopySession
    {
        [JsonProperty(PropertyName = "testInstanceId")]
        public int TestInstanceId { get; set; }
        [JsonProperty(PropertyName = "randomizeSessionItems")]
        public bool RandomizeSessionItems { get; set; }
    }
    public class Rules
    {
        [JsonProperty(PropertyName = "metadatas")]
        public List<Metadatas> Metadatas { get; set; }
        /// <summary>
        /// Question count for this rule alone, held as text like the instance-wide NoOfQuestions.
        /// </summary>
        [JsonProperty(PropertyName = "noOfQuestions")]
        public string NoOfQuestions { get; set; }
    }

    public class Metadatas
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }
    }

    public class answerDisplayLevel
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    }
}
