/*
 * Maps SCORM runtime data, and the commit bodies built around it, to JSON. ScormCmiDataModel keeps
 * each cmi element as a flat property keyed by its full dotted name, and nearly all of its values
 * are strings. LmsCommit groups an assignment id and an attempt number with a Sco, which carries a
 * raw JObject of data, and a ProductItem of typed progress figures. The same LmsCommit shape
 * appears under "lmsCommit" in ScormLMSCommitModel and under "productStatus" in ProductStatus.
 */
using Newtonsoft.Json;

namespace ZalnoFen.Model
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class ScormCmiDataModel
    {
        /// <summary>
        /// Dots are part of each key, so the JSON must hold flat keys like "cmi._version", not
        /// nested cmi objects.
        /// </summary>
        [JsonProperty(PropertyName = "cmi._version")]
        public string CmiVersion { get; set; }

        [JsonProperty(PropertyName = "cmi._children")]
        public string CmiChildren { get; set; }

        [JsonProperty(PropertyName = "suspend_data")]
        public string SuspendData { get; set; }

        [JsonProperty(PropertyName = "cmi.launch_data")]
        public string LaunchData { get; set; }

        [JsonProperty(PropertyName = "cmi.core._children")]
        public string CoreChildren { get; set; }

        [JsonProperty(PropertyName = "cmi.core.student_id")]
        public string CoreStudentId { get; set; }

        [JsonProperty(PropertyName = "cmi.core.student_name")]
        public string CoreStudentName { get; set; }

        [JsonProperty(PropertyName = "cmi.core.lesson_location")]
        public string CoreLessonLocation { get; set; }

        [JsonProperty(PropertyName = "cmi.core.lesson_status")]
        public string CoreLessonStatus { get; set; }

        [JsonProperty(PropertyName = "cmi.core.entry")]
        public string CoreEntry { get; set; }

        [JsonProperty(PropertyName = "cmi.core.score._children")]
        public string CoreScoreChildren { get; set; }

        /// <summary>
        /// Typed as object so that either a number or a string deserializes; Newtonsoft stores a
        /// primitive such as a long, a double or a string here.
        /// </summary>
        [JsonProperty(PropertyName = "cmi.core.score.raw")]
        public object CoreScoreRaw { get; set; }

        [JsonProperty(PropertyName = "cmi.core.score.max")]
        public string CoreScoreMax { get; set; }

        [JsonProperty(PropertyName = "cmi.core.total_time")]
        public string CoreTotalTime { get; set; }

        [JsonProperty(PropertyName = "cmi.core.exit")]
        public string CoreExit { get; set; }

        [JsonProperty(PropertyName = "cmi.core.session_time")]
        public string CoreSessionTime { get; set; }

        [JsonProperty(PropertyName = "cmi.student_data._children")]
        public string StudentDataChildren { get; set; }

        [JsonProperty(PropertyName = "cmi.student_data.mastery_score")]
        public string StudentDataMasteryScore { get; set; }

        [JsonProperty(PropertyName = "cmi.core.lesson_mode")]
        public string CoreLessonMode { get; set; }

        [JsonProperty(PropertyName = "cmi.core.credit")]
        public string CoreCredit { get; set; }
    }

    public class ScormLMSCommitModel
    {
        [JsonProperty(PropertyName = "lmsCommit")]
        public LmsCommit LmsCommit { get; set; }
    }

    /// <summary>
    /// One SCO instance: its id, its instance id, an integer duration and its free-form data.
    /// </summary>
    public class Sco
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [JsonProperty(PropertyName = "instanceId")]
        public int InstanceId { get; set; }

        [JsonProperty(PropertyName = "duration")]
        public int Duration { get; set; }

        /// <summary>
        /// Kept as a JObject, so any JSON object passes through without a fixed shape.
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public JObject Data { get; set; }
    }

    /// <summary>
    /// Unlike ProductReadStatus, the read percentage and last page here are integers and the raw
    /// score is a float, while MinScore stays a string.
    /// </summary>
    public class ProductItem
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [JsonProperty(PropertyName = "readPercentage")]
        public int ReadPercentage { get; set; }

        [JsonProperty(PropertyName = "lastReadPage")]
        public int LastReadPage { get; set; }

        [JsonProperty(PropertyName = "minScore")]
        public string MinScore { get; set; }

        [JsonProperty(PropertyName = "rawScore")]
        public float RawScore { get; set; }

        [JsonProperty(PropertyName = "maxScore")]
        public int MaxScore { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }
    }

    /// <summary>
    /// Ties a Sco and a ProductItem to one assignment id and attempt number; either may be left
    /// null, which Newtonsoft writes out as null by default.
    /// </summary>
    public class LmsCommit
    {
        [JsonProperty(PropertyName = "assignmentId")]
        public int AssignmentId { get; set; }

        [JsonProperty(PropertyName = "attempt")]
        public int Attempt { get; set; }

        [JsonProperty(PropertyName = "sco")]
        public Sco Sco { get; set; }

        [JsonProperty(PropertyName = "product")]
        public ProductItem Product { get; set; }
    }

    public class ProductStatus
    {
        [JsonProperty(PropertyName = "productStatus")]
        public LmsCommit productStatus { get; set; }
    }
}
