/*
 * Holds one activity assignment that is read from JSON with Newtonsoft and persisted locally
 * through Realm. Each property's JsonProperty attribute binds it to a camelCase key, so the C#
 * names can differ from the wire format. The same instance serves as both the deserialization
 * target and the stored record.
 */
using System;
using System.Collections.Generic;
using Realms;
using Newtonsoft.Json;
using System.Runtime;

namespace ZalnoFen.Model
{
    /// <summary>
    /// Because this derives from RealmObject, every property becomes a persisted field. Changing an
    /// instance that a Realm already manages must happen inside a write transaction.
    /// </summary>
    public class ActivityAssignment : RealmObject
    {
        [Newtonsoft.Json.JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "productType")]
        public string ProductType { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "isMandatory")]
        public bool IsMandatory { get; set; } = true;
        [Newtonsoft.Json.JsonProperty(PropertyName = "startAt")]
        public DateTimeOffset StartAt { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "endAt")]
        public DateTimeOffset EndAt { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "isSurveyActivity")]
        public bool IsSurveyActivity { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "settings")]
        public ActivityMeta Settings { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "meta")]
        public ActivityMeta Meta { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "status")]
        public string Status { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "productStatus")]
        public string ProductStatus { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "lastAttemptStatus")]
        public string LastAttemptStatus { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "attemptLimit")]
        public int AttemptLimit { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "attempt")]
        public int Attempt { get; set; } = 1;
        [Newtonsoft.Json.JsonProperty(PropertyName = "sessionName")]
        public string SessionName { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "activitySurveyList")]
        public IList<FeedbackAssignment> AssignmentSurveyActivity { get; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "activitySequence")]
        public int ActivitySequence { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "readPercentage")]
        public int ReadPercentage { get; set; }
        /// <summary>
        /// Score arrives as text, while MinScore is an integer, so comparing them requires parsing
        /// Score first.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "score")]
        public string Score { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "minScore")]
        public int MinScore { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "isExpired")]
        public bool IsExpired { get; set; }
        /// <summary>
        /// ActualStartAt and ActualEndAt are stored as received text, not parsed like StartAt and
        /// EndAt.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "actualStartAt")]
        public string ActualStartAt { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "actualEndAt")]
        public string ActualEndAt { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "actualCredit")]
        public string ActualCredit { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "maxCredit")]
        public string MaxCredit { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "assignmentId")]
        public int AssignmentId { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "productId")]
        public int ProductId { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "sessionId")]
        public int SessionId { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "action")]
        public string Action { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "actionButtonText")]
        public string ActionButtonText { get; set; }
        /// <summary>
        /// The JSON key comes from the attribute, not from the lowercase property name.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "courseStatus")]
        public string courseStatus { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "isAnonymous")]
        public bool isAnonymous { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "surveySubType")]
        public string SurveySubType { get; set; }
    }
}
