/*
 * Models one assignment attempt from JSON: its status, scores, timing, attempt counters, the next
 * action offered, and a list of entries named after the SCORM 1.2 cmi data model, each of which
 * may carry exam results. Attempt nests CMIDataItem, which nests ExamResult, so one deserialize
 * call fills all three levels. Scores and dates stay strings throughout.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ZalnoFen.Model.Coursedetails
{   
	public class Attempt
	{
		[JsonProperty("status")]
		public string Status { get; set; }
		[JsonProperty("totalScore")]
        public string TotalScore { get; set; }
        [JsonProperty("actualScore")]
        public string ActualScore { get; set; }
        [JsonProperty("attemptStartDate")]
		public string AttemptStartDate { get; set; }
		[JsonProperty("attemptEndDate")]
		public string AttemptEndDate { get; set; }
		/// <summary>
		/// Total time is a whole number whose unit is not stated; it is 0 when the key is absent.
		/// </summary>
		[JsonProperty("totalTime")]
		public long TotalTime { get; set; }
		[JsonProperty("attempt")]
		public int CurrentAttempt { get; set; }
		[JsonProperty("attemptLimit")]
		public int AttemptLimit { get; set; }
		[JsonProperty("action")]
		public string Action { get; set; }
		[JsonProperty("actionButtonText")]
		public string ActionButtonText { get; set; }
        [JsonProperty("preTestScore")]
        public string PreTestScore { get; set; }
        [JsonProperty("isExpired")]
        public bool IsExpired { get; set; }
        [JsonProperty("cmiData")]
        public List<CMIDataItem> CmiData { get; set; }
        /// <summary>
        /// With no JsonProperty, Json.NET binds this by its own name "AssignmentId", ignoring case
        /// on read. Callers can also set it after parsing.
        /// </summary>
        public int AssignmentId { get; set; } 
        /// <summary>
        /// Holds "0" rather than null when the JSON omits the key. This key is capitalized, unlike
        /// its neighbours.
        /// </summary>
        [JsonProperty("PassScore")]
        public string PassScore { get; set; } = "0";
	}
    public class CMIDataItem
    {       
        [JsonProperty("exam")]
        public List<ExamResult> Exam { get; set; }
        /// <summary>
        /// Keys that contain dots are matched literally as flat property names, not as nested
        /// paths.
        /// </summary>
        [JsonProperty("cmi.core.lesson_mode")]
        public string LessonMode { get; set; }
        [JsonProperty("updatedTime")]
        public string UpdatedTime { get; set; }
        [JsonProperty("cmi.core.lesson_status")]
        public string LessonStatus { get; set; }
        [JsonProperty("cmi.core.credit")]
        public string CoreCredit { get; set; }
        [JsonProperty("cmi.core.score.max")]
        public string ScoreMax { get; set; }
        [JsonProperty("scoId")]
        public string ScoId { get; set; }
        [JsonProperty("cmi.core.score.raw")]
        public string ScoreRaw { get; set; }
        [JsonProperty("title")]
        public string Title { get; set; }
        [JsonProperty("cmi.student_data.mastery_score")]
        public string MasteryScore { get; set; }

    }
    public class ExamResult
    {
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("examId")]
        public string ExamId { get; set; }
        [JsonProperty("pageID")]
        public string PageID { get; set; }
        [JsonProperty("result")]
        public string Result { get; set; }
    }

}
