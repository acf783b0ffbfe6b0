/*
 * Shapes an LMS commit: LmsCommitDataModel wraps LmsDataModel under lmsCommit. LmsDataModel names
 * the SCO instance, the SCORM SCO and the attempt, and carries a Dataitems block. Dataitems holds
 * the SCORM cmi.core score and status values, the learner's Currentdata (current page, completed
 * pages, exam states, activity results) and a list of exam results.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ZalnoFen.Model.Manifest
{
    public class LmsCommitDataModel
    {
        [JsonProperty(PropertyName = "lmsCommit")]
        public LmsDataModel LmsCommit { get; set; }
    }
    public class LmsDataModel
    {
        [JsonProperty(PropertyName = "scoInstanceId")]
        public int ScoInstanceId { get; set; }
        [JsonProperty(PropertyName = "scormScoId")]
        public int ScormScoId { get; set; }
        /// <summary>
        /// Independent of the ReadPercentage inside Dataitems; the two are set separately.
        /// </summary>
        [JsonProperty(PropertyName = "readPercentage")]
        public string ReadPercentage { get; set; }
        [JsonProperty(PropertyName = "attempt")]
        public int Attempt { get; set; }
        [JsonProperty(PropertyName = "data")]
        public Dataitems Data { get; set; }
    }

    public class Dataitems
    {
        /// <summary>
        /// The dotted key is one literal JSON name, not a nested path. Min has no default, so it is
        /// written as null unless set, while max and raw start as "0".
        /// </summary>
        [JsonProperty(PropertyName = "cmi.core.score.min")]
        public string Minscore { get; set; }
        [JsonProperty(PropertyName = "cmi.core.score.max")]
        public string Maxscore { get; set; } = "0";
        [JsonProperty(PropertyName = "cmi.core.score.raw")]
        public string Rowscore { get; set; } = "0";
        [JsonProperty(PropertyName = "cmi.core.lesson_status")]
        public string Lessonscore { get; set; }
        [JsonProperty(PropertyName = "currentData")]
        public Currentdata CurrentData { get; set; }
        [JsonProperty(PropertyName = "readPercentage")]
        public string ReadPercentage { get; set; }
        [JsonProperty(PropertyName = "exam")]
        public List<LmsExamList> Exam { get; set; }

    }
    public class Currentdata
    {
        [JsonProperty(PropertyName = "exams")]
        public List<LmsDataExamListItem> Exam { get; set; }
        [JsonProperty(PropertyName = "currentPage")]
        public string CurrentPage { get; set; } = "0";

        [JsonProperty(PropertyName = "activities")]
        public List<Activities> Activities { get; set; }

        [JsonProperty(PropertyName = "completedPages")]
        public List<string> CompletedPages { get; set; }
    }

    public class Activities
    {


		/// <summary>
		/// Activity fields, including the time, are plain strings with no format imposed here.
		/// </summary>
		[JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
        [JsonProperty(PropertyName = "result")]
        public string Result { get; set; }
        [JsonProperty(PropertyName = "time")]
        public string Time { get; set; }
    }

    public class LmsDataExamListItem
    {
        [JsonProperty(PropertyName = "examId")]
        public int ExamId { get; set; }
        [JsonProperty(PropertyName = "pageID")]
        public string PageID { get; set; }
        [JsonProperty(PropertyName = "examStatus")]
        public string ExamStatus { get; set; }
    }

    public class LmsExamList
    {

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
        [JsonProperty(PropertyName = "examId")]
        public int ExamId { get; set; }
        [JsonProperty(PropertyName = "pageID")]
        public string PageID { get; set; }
        [JsonProperty(PropertyName = "result")]
        public string Result { get; set; }
    }
}
