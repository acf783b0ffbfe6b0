/*
 * Maps a JSON object holding an "exams" array; each entry carries an exam id, a page id and a
 * status.
 */
using System.Collections.Generic;

namespace ZalnoFen.Model
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    public class ExamsModel
    {
        /// <summary>
        /// Get-only, so deserialization fills this pre-created list in place.
        /// </summary>
        [JsonProperty(PropertyName = "exams")]
        public List<ExamsItem> ExamsList { get; } = new List<ExamsItem>();
    }

    public class ExamsItem
    {
        [JsonProperty(PropertyName = "examId")]
        public int ExamId { get; set; }

        [JsonProperty(PropertyName = "pageID")]
        public string PageID { get; set; }

        [JsonProperty(PropertyName = "examStatus")]
        public string ExamStatus { get; set; }
    }
}
