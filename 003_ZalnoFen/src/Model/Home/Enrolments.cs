using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// A classroom or webinar session open for enrolment, with the user's enrolment state.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class Enrolments : RealmObject
    {
        [PrimaryKey]
        [JsonProperty("id")]
        public int EnrollmentId { get; set; }
        [JsonProperty("productId")]
        public int ProductId { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// The EnrolmentType value: open, enrolled, waitlisted, rejected or unenrolled.
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }
        /// <summary>
        /// Enrolment is open from StartAt to EndAt.
        /// </summary>
        [JsonProperty("startAt")]
        public DateTimeOffset StartAt { get; set; }
        [JsonProperty("endAt")]
        public DateTimeOffset EndAt { get; set; }
        [JsonProperty("sessionStartAt")]
        public DateTimeOffset SessionStartAt { get; set; }
        [JsonProperty("sessionEndAt")]
        public DateTimeOffset SessionEndAt { get; set; }
        [JsonProperty("approvedTime")]
        public DateTimeOffset ApprovedTime { get; set; }
        [JsonProperty("availableSeats")]
        public int AvailableSeats { get; set; }
        [JsonProperty("enrolledUserCount")]
        public int EnrolledUserCount { get; set; }
        [JsonProperty("isAdminApproval")]
        public bool IsAdminApproval { get; set; }
        [JsonProperty("isWaitList")]
        public bool IsWaitList { get; set; }
        [JsonProperty("isUnEnrollment")]
        public bool IsUnEnrollment { get; set; }
        [JsonProperty("unEnrollmentAvailableTill")]
        public DateTimeOffset UnEnrollmentAvailableTill { get; set; }
        /// <summary>
        /// 1 when an administrator made the enrolment.
        /// </summary>
        [JsonProperty("enrollActionBy")]
        public int EnrollActionBy { get; set; }
        /// <summary>
        /// 1 when an administrator removed the enrolment.
        /// </summary>
        [JsonProperty("unEnrollActionBy")]
        public int UnEnrollActionBy { get; set; }
        [JsonProperty("attemptLimit")]
        public int AttemptLimit { get; set; }
        /// <summary>
        /// Session length in minutes.
        /// </summary>
        [JsonProperty("duration")]
        public int Duration { get; set; }
        [JsonProperty("globalSettings")]
        public GlobalSettings GlobalSettingsData { get; set; }
        [JsonProperty("instructors")]
        public IList<Instructors> Instructors { get; }
        [JsonProperty("activityAssignments")]
        public IList<ActivityAssignment> AssignmentActivity { get; }
    }
}
