/*
 * Binds the reader launch JSON. contentUrl gives the online address, asset revision, content type
 * and a responsive flag. readerConfig carries ids, mode, TOC position, saved CMI data, layout
 * settings and scoring limits. JsonProperty names map camelCase and dotted keys onto these
 * properties, while ReaderConfig members without one bind by their own name, which Json.NET
 * matches case-insensitively when reading. CmiData nests CurrentData, which holds the current
 * page, completed pages and an exams list, beside its own separate exam list.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ZalnoFen.com.dorvanor.reader.models
{
    public class LauncherData
    {
        [JsonProperty(PropertyName = "contentUrl")]
        public ContentUrl ContentUrl { get; set; }
        [JsonProperty(PropertyName = "readerConfig")]
        public ReaderConfig ReaderConfig { get; set; }
    }
    public class ContentUrl
    {
        [JsonProperty(PropertyName = "online")]
        public string Online { get; set; }
        [JsonProperty(PropertyName = "assetRevisionId")]
        public int AssetRevisionId { get; set; }
        [JsonProperty(PropertyName = "contentType")]
        public string ContentType { get; set; }
        [JsonProperty(PropertyName = "isResponsive")]
        public bool IsResponsive { get; set; }
    }

    public class Exam
    {
        [JsonProperty(PropertyName = "examId")]
        public int ExamId { get; set; }
        [JsonProperty(PropertyName = "pageID")]
        public string PageID { get; set; }
        [JsonProperty(PropertyName = "examStatus")]
        public string ExamStatus { get; set; }
        [JsonProperty(PropertyName = "result")]
        public string Result { get; set; }
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
    }
    public class CurrentData
    {
        [JsonProperty(PropertyName = "currentPage")]
        public int CurrentPage { get; set; }
        [JsonProperty(PropertyName = "completedPages")]
        public List<string> CompletedPages { get; set; }
        /// <summary>
        /// Starts as an empty list, so it is never null when the key is absent. With Json.NET's
        /// default handling, parsed entries are appended to this existing list.
        /// </summary>
        [JsonProperty(PropertyName = "exams")]
        public List<Exam> Exams { get; set; } = new List<Exam>() { };
    }
    public class CmiData
    {
        [JsonProperty(PropertyName = "currentData")]
        public CurrentData CurrentData { get; set; }
        [JsonProperty(PropertyName = "updatedTime")]
        public string UpdatedTime { get; set; }
        /// <summary>
        /// The SCORM field names contain dots, so each needs an explicit JSON name. All these
        /// values stay strings, scores included.
        /// </summary>
        [JsonProperty(PropertyName = "cmi.core.credit")]
        public string CMICORECREDIT { get; set; }
        [JsonProperty(PropertyName = "cmi.core.score.max")]
        public string CMICORESCOREMAX { get; set; }
        [JsonProperty(PropertyName = "cmi.core.score.raw")]
        public string CMICORESCORERAW { get; set; }
        [JsonProperty(PropertyName = "cmi.core.lesson_mode")]
        public string CMICORELESSON_MODE { get; set; }
        [JsonProperty(PropertyName = "cmi.core.lesson_status")]
        public string CMICORELESSON_STATUS { get; set; }
        [JsonProperty(PropertyName = "cmi.student_data.mastery_score")]
        public string CMISTUDENT_DATAMASTERY_SCORE { get; set; }
        [JsonProperty(PropertyName = "exam")]
        public List<Exam> Exam { get; set; } = new List<Exam>() { };
    }

    public class Settings
    {
        /// <summary>
        /// tocAlign is read from and written to the JSON member named exam.
        /// </summary>
        [JsonProperty(PropertyName = "exam")]
        public string tocAlign { get; set; }
        [JsonProperty(PropertyName = "footerHeight")]
        public int FooterHeight { get; set; }
        [JsonProperty(PropertyName = "headerHeight")]
        public int HeaderHeight { get; set; }
    }

    public class LastReadPageDetails
    {
        /// <summary>
        /// Defaults to "0" when lastReadPage is absent from the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "lastReadPage")]
        public string LastReadPage { get; set; } = "0";
    }

    public class ReaderConfig
    {
        public int tenantId { get; set; }
        public int userId { get; set; }
        public int assetId { get; set; }
        public int productId { get; set; }
        public int scormId { get; set; }
        public int scoInstanceId { get; set; }
        public string mode { get; set; }
        public string scormType { get; set; }
        [JsonProperty(PropertyName = "currentTocId")]
        public int CurrentTocId { get; set; }
        /// <summary>
        /// The saved CMI data arrives under the key icfcmidata and binds to the CmiData model
        /// above.
        /// </summary>
        [JsonProperty(PropertyName = "icfcmidata")]
        public CmiData cmiData { get; set; }
        public bool tocFlag { get; set; }
        public string returnUrl { get; set; }
        public int attempt { get; set; }
        public string assetFormat { get; set; }
        public string assetUrl { get; set; }
        /// <summary>
        /// Members typed object receive whatever token the JSON holds, such as a string, number,
        /// null or a JObject.
        /// </summary>
        public object assetPath { get; set; }
        public int readerId { get; set; }
        public string readerVersion { get; set; }
        public Settings settings { get; set; }
        public LastReadPageDetails lastReadPageDetails { get; set; }
        public object coverartUrl { get; set; }
        public int assignmentNumber { get; set; }
        public double minScore { get; set; }
        public int attemptLimit { get; set; }
        public object createdTime { get; set; }
        public bool review { get; set; }
        /// <summary>
        /// Kept as a string, and defaults to "1" when the key is absent.
        /// </summary>
        public string readPercentage { get; set; } = "1";
        public string deliveryFormat { get; set; }
    }
}
