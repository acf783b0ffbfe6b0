/*
 * A Json.NET-mapped record of one session activity, with its product, schedule, privacy flag and
 * participant list. The list is created in the constructor, and GetParticipants flattens it into
 * user names. Participants is the small per-person record held in that list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// Summary description for Transactions.
    /// </summary>
    public class Transactions
    {
        #region "Constructors and Destructors"

        public Transactions()
        {
            // Json.NET by default adds into an existing list rather than replacing it; since this
            // list starts empty, deserialized participants are not doubled. On a new object,
            // GetParticipants also returns an empty list instead of failing.
            participants = new List<Participants>();
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Builds a new list on each call, one entry per participant in the same order, so later
        /// changes to the result do not affect participants.
        /// </summary>
        public List<string> GetParticipants()
        {
            List<string> lsPartic = new List<string>();

            foreach (var p in participants)
            {
                // The user name is copied even when it is null, so the result keeps one entry for
                // each participant.
                lsPartic.Add(p.participantUserName);
            }

            return lsPartic;
        }

        #endregion

        #region "Properties"

        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [JsonProperty(PropertyName = "feedRecordId")]
        public int FeedRecordId { get; set; }

        [JsonProperty(PropertyName = "sessionId")]
        public int SessionId { get; set; }

        [JsonProperty(PropertyName = "sessionName")]
        public string SessionName { get; set; }

        [JsonProperty(PropertyName = "activityId")]
        public int ActivityId { get; set; }

        [JsonProperty(PropertyName = "activityName")]
        public string ActivityName { get; set; }

        [JsonProperty(PropertyName = "activityType")]
        public string ActivityType { get; set; }

        /// <summary>
        /// ProductType is an int here, unlike the string ProductType in CourseResultItem and
        /// MyProducts, so this JSON value must convert to an integer.
        /// </summary>
        [JsonProperty(PropertyName = "productType")]
        public int ProductType { get; set; }

        [JsonProperty(PropertyName = "productId")]
        public int ProductId { get; set; }

        [JsonProperty(PropertyName = "productName")]
        public string ProductName { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "sessionStartDate")]
        public string SessionStartDate { get; set; }

        [JsonProperty(PropertyName = "sessionEndDate")]
        public string SessionEndDate { get; set; }

        [JsonProperty(PropertyName = "isPrivate")]
        public bool IsPrivate { get; set; }

        /// <summary>
        /// Lower-case name kept as is; GetParticipants reads it directly.
        /// </summary>
        [JsonProperty(PropertyName = "participants")]
        public List<Participants> participants { get; set; }

        [JsonProperty(PropertyName = "createdTime")]
        public string CreatedTime { get; set; }

        [JsonProperty(PropertyName = "updatedTime")]
        public string UpdatedTime { get; set; }
        #endregion
    }

    #region "Utility Class"

    /// <summary>
    /// One participant as sent in the participants array: a login user name, which is the value
    /// GetParticipants returns, and a display name.
    /// </summary>
    public class Participants
    {
        [JsonProperty(PropertyName = "participantUserName")]
        public string participantUserName { get; set; }

        [JsonProperty(PropertyName = "participantName")]
        public string participantName { get; set; }
    }

    #endregion
}
