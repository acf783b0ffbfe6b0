/*
 * A plain record that Newtonsoft.Json fills from one camelCase JSON object describing a course
 * result: its limits and status, schedule, attempts, scores, credits, and the training plan,
 * program and session it belongs to. Each property is bound to its JSON key through JsonProperty,
 * so C# names can change without changing the wire format. Dates and most scores stay as the raw
 * strings sent, with no parsing or validation here.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZalnoFen.Model.Coursedetails
{
    public class CourseResultItem
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [JsonProperty(PropertyName = "attemptLimit")]
        public int AttemptLimit { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "startDate")]
        public string StartDate { get; set; }

        [JsonProperty(PropertyName = "endDate")]
        public string EndDate { get; set; }

        [JsonProperty(PropertyName = "actualStartDate")]
        public string ActualStartDate { get; set; }

        [JsonProperty(PropertyName = "actualEndDate")]
        public string ActualEndDate { get; set; }

        /// <summary>
        /// No list is created here, so Attempts stays null when the JSON has no attempts key.
        /// </summary>
        [JsonProperty(PropertyName = "attempts")]
        public List<Attempt> Attempts { get; set; }

        /// <summary>
        /// Integer fields such as this keep 0 when their key is absent.
        /// </summary>
        [JsonProperty(PropertyName = "certificateId")]
        public int CertificateId { get; set; }

        [JsonProperty(PropertyName = "isExpired")]
        public bool IsExpired { get; set; }

        [JsonProperty(PropertyName = "passScore")]
        public string PassScore { get; set; }

        [JsonProperty(PropertyName = "bestScore")]
        public string BestScore { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "productType")]
        public string ProductType { get; set; }

        [JsonProperty(PropertyName = "version")]
        public string Version { get; set; }

        [JsonProperty(PropertyName = "trainingPlanId")]
        public int TrainingPlanId { get; set; }

        [JsonProperty(PropertyName = "trainingPlanName")]
        public string TrainingPlanName { get; set; }

        [JsonProperty(PropertyName = "trainingProgramId")]
        public int TrainingProgramId { get; set; }

        [JsonProperty(PropertyName = "trainingProgramName")]
        public string TrainingProgramName { get; set; }

        [JsonProperty(PropertyName = "sessionName")]
        public string SessionName { get; set; }

        /// <summary>
        /// Json.NET leaves the initializer value when the key is absent, so -1 here tells a missing
        /// credit apart from a real 0.
        /// </summary>
        [JsonProperty(PropertyName = "actualCredit")]
        public int ActualCredit { get; set; } = -1;

        [JsonProperty(PropertyName = "maxCredit")]
        public int MaxCredit { get; set; } = -1;

        /// <summary>
        /// The "--" placeholder survives only when the key is absent; an explicit JSON null
        /// replaces it with null.
        /// </summary>
        [JsonProperty(PropertyName = "preTestScore")]
        public string PreTestScore { get; set; } = "--";

        [JsonProperty(PropertyName = "postTestScore")]
        public string PostTestScore { get; set; } = "--";

        /// <summary>
        /// A missing key leaves false.
        /// </summary>
        [JsonProperty(PropertyName = "isActivityAssignment")]
        public bool IsActivityAssignment { get; set; }
    }
}
