/*
 * Holds one assignment as a Realm-stored object filled from server JSON through Newtonsoft.Json.
 * Properties with a JsonProperty attribute read the named JSON keys. Those without one are still
 * matched by their own property names, since nothing excludes them. Initializers on some
 * properties supply values that stay in place when the JSON omits that key. List properties have
 * only getters, as Realm requires for its list properties.
 */
using System;
using System.Collections.Generic;
using ZalnoFen.JsonConverters;
using ZalnoFen.Model.Home;
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model
{
    /// <summary>
    /// This will have all the fields related with assignments coming from server.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class Assignment : RealmObject
    {
        /// <summary>
        /// Realm keeps at most one stored object per primary key value. If the JSON has no "id",
        /// the key stays -1, so every such object shares that key.
        /// </summary>
        [PrimaryKey]
        [JsonProperty(PropertyName = "id")]
        [Preserve]
        public int AssignmentNumber { get; set; } = -1;

        [JsonProperty(PropertyName = "productId")]
        [Preserve]
        public int ProductId { get; set; }

        [JsonProperty(PropertyName = "tenantId")]
        [Preserve]
        public string TenantId { get; set; }

        /// <summary>
        /// Newtonsoft can only add items to the list this getter returns, since the property has no
        /// setter.
        /// </summary>
        [JsonProperty(PropertyName = "instructors")]
        [Preserve]
        public IList<Instructors> Instructors { get; }

        [JsonProperty(PropertyName = "startAt")]
        [Preserve]
        public DateTimeOffset StartAt { get; set; }

        [JsonProperty(PropertyName = "endAt")]
        [Preserve]
        public DateTimeOffset EndAt { get; set; }

        /// <summary>
        /// These are kept as raw strings, unlike StartAt and EndAt, so any date parsing happens
        /// wherever they are read.
        /// </summary>
        [JsonProperty(PropertyName = "actualStartAt")]
        [Preserve]
        public string ActualStartAt { get; set; }

        [JsonProperty(PropertyName = "actualEndAt")]
        [Preserve]
        public string ActualEndAt { get; set; }

        /// <summary>
        /// Read percentage, score and minimum score stay text, so comparing them as numbers means
        /// parsing them first.
        /// </summary>
        [JsonProperty(PropertyName = "readPercentage")]
        [Preserve]
        public string ReadPercentage { get; set; }

        /// <summary>
        /// Each default here is set when the object is constructed and survives deserialization
        /// only if the key is absent. For example, JSON without "attemptLimit" leaves 3, while
        /// "attemptLimit": 5 gives 5.
        /// </summary>
        [JsonProperty(PropertyName = "attemptLimit")]
        [Preserve]
        public int AttemptLimit { get; set; } = 3;

        /// <summary>
        /// A missing "room" key leaves the placeholder "--" rather than null.
        /// </summary>
        [JsonProperty(PropertyName = "room")]
        [Preserve]
        public string Room { get; set; } = "--";

        [JsonProperty(PropertyName = "lastAttempt")]
        [Preserve]
        public int LastAttempt { get; set; } = 1;

        [JsonProperty(PropertyName = "attempt")]
        [Preserve]
        public int Attempt { get; set; } = 1;

        [JsonProperty(PropertyName = "productType")]
        [Preserve]
        public string ProductType { get; set; }

        [JsonProperty(PropertyName = "score")]
        [Preserve]
        public string Score { get; set; }

        [JsonProperty(PropertyName = "minScore")]
        [Preserve]
        public string MinScore { get; set; }

        [JsonProperty(PropertyName = "isExpired")]
        [Preserve]
        public bool AssignmentExpired { get; set; }

        [JsonProperty(PropertyName = "sessionName")]
        [Preserve]
        public string SessionName { get; set; }

        [JsonProperty(PropertyName = "productName")]
        [Preserve]
        public string ProductName { get; set; }

        /// <summary>
        /// This will be used to order the assignments.
        /// </summary>
        [Preserve]
        public int Order { get; set; }

        /// <summary>
        /// This will be used to set the currect assignment status based on the API response.
        /// </summary>
        [JsonProperty(PropertyName = "productStatus")]
        [Preserve]
        public string ProductStatus { get; set; }

        [JsonProperty(PropertyName = "lastAttemptStatus")]
        [Preserve]
        public string LastAttemptStatus { get; set; }

        /// <summary>
        /// This and the following properties up to ExamTestInstance have no JsonProperty, so JSON
        /// keys matching their own names would fill them.
        /// </summary>
        [Preserve]
        public bool IsLMSCommitNotCompleted { get; set; }

        [Preserve]
        public string CmiData { get; set; }

        [Preserve]
        public string ScoInstanceId { get; set; }

        [Preserve]
        public string ScoId { get; set; }

        [Preserve]
        public IList<ExamIdModel> Examid { get; }

        [Preserve]
        public string CommitPayLoad { get; set; }

        [Preserve]
        public string ManifestData { get; set; }

        [Preserve]
        public IList<ExamTestInstance> ExamTestInstance { get; }

        /// <summary>
        /// Both credit values default to -1 when the JSON omits them, which is distinct from a real
        /// value of 0.
        /// </summary>
        [JsonProperty(PropertyName = "actualCredit")]
        [Preserve]
        public int ActualCredit { get; set; } = -1;

        [JsonProperty(PropertyName = "maxCredit")]
        [Preserve]
        public int MaxCredit { get; set; } = -1;

        [JsonProperty(PropertyName = "certificateId")]
        [Preserve]
        public int CertificateId { get; set; }

        /// <summary>
        /// AssignmentTypeConverter turns the JSON "type" value into the int kept here, so the
        /// value's JSON form need not be a plain integer.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        [JsonConverter(typeof(AssignmentTypeConverter))]
        [Preserve]
        public int Type { get; set; }

        /// <summary>
        /// These are single nested objects parsed from their own JSON sub-objects, and they are
        /// null when the key is missing.
        /// </summary>
        [JsonProperty(PropertyName = "globalSettings")]
        [Preserve]
        public GlobalSettings GlobalSettingsData { get; set; }

        [JsonProperty(PropertyName = "trainingPlanId")]
        [Preserve]
        public int TrainingPlanId { get; set; }

        [JsonProperty(PropertyName = "trainingPlanName")]
        [Preserve]
        public string TrainingPlanName { get; set; }

        [JsonProperty(PropertyName = "trainingProgramId")]
        [Preserve]
        public int TrainingProgramId { get; set; }

        [JsonProperty(PropertyName = "trainingProgramName")]
        [Preserve]
        public string TrainingProgramName { get; set; }

        [JsonProperty(PropertyName = "sessionType")]
        [Preserve]
        public string SessionType { get; set; }

        /// <summary>
        /// The JSON key "assignmentSurvey" fills this list even though the property has a different
        /// name.
        /// </summary>
        [JsonProperty(PropertyName = "assignmentSurvey")]
        [Preserve]
        public IList<FeedbackAssignment> AssignmentFeedbacks { get; }

        [JsonProperty(PropertyName = "courseStatus")]
        [Preserve]
        public string CourseStatus { get; set; }

        [JsonProperty(PropertyName = "isAnonymous")]
        [Preserve]
        public bool IsAnonymous { get; set; }

        /// <summary>
        /// The lowercase name is kept as declared; the JsonProperty attribute ties it to "subType"
        /// either way.
        /// </summary>
        [JsonProperty(PropertyName = "subType")]
        [Preserve]
        public string subType { get; set; }

        [JsonProperty(PropertyName = "sessionSubType")]
        [Preserve]
        public string SessionSubType { get; set; }

        [JsonProperty(PropertyName = "completionConfig")]
        [Preserve]
        public CompletionConfig CompletionCriteria { get; set; }

        /// <summary>
        /// "activityAssignments" maps to this differently named list of ActivityAssignment items.
        /// </summary>
        [JsonProperty(PropertyName = "activityAssignments")]
        [Preserve]
        public IList<ActivityAssignment> AssignmentActivity { get; }

        /// <summary>
        /// The program names and ids come as two separate string lists, and nothing here checks
        /// that they line up or have equal length.
        /// </summary>
        [JsonProperty(PropertyName = "linkedProgramNames")]
        [Preserve]
        public IList<string> LinkedProgramNames { get; }

        [JsonProperty(PropertyName = "linkedProgramIds")]
        [Preserve]
        public IList<string> LinkedProgramIds { get; }

        [JsonProperty(PropertyName = "isEnrolled")]
        [Preserve]
        public bool IsEnrolled { get; set; }

        [JsonProperty(PropertyName = "enrolledAssignmentId")]
        [Preserve]
        public int EnrolledAssignmentId { get; set; }

        /// <summary>
        /// Creation and update times are parsed as DateTimeOffset, like StartAt and EndAt, so they
        /// keep any offset the JSON gives.
        /// </summary>
        [JsonProperty(PropertyName = "createdTime")]
        [Preserve]
        public DateTimeOffset CreatedTime { get; set; }

        [JsonProperty(PropertyName = "updatedTime")]
        [Preserve]
        public DateTimeOffset UpdatedTime { get; set; }
    }
}
