/*
 * Reads a student details report. RootStudentDetails lists students, and each student lists
 * courses with a read percentage and status. Each course lists sessions with their dates and
 * status.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZalnoFen.Model.Report
{
    public class Studentsession
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        /// <summary>
        /// Non-nullable, so a session without startDate keeps DateTime.MinValue; the same holds for
        /// EndDate.
        /// </summary>
        [JsonProperty(PropertyName = "startDate")]
        public DateTime StartDate { get; set; }
        [JsonProperty(PropertyName = "endDate")]
        public DateTime EndDate { get; set; }
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }
    }

    public class StudentCourse
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        /// <summary>
        /// An integer here, unlike the string percentages in the LMS commit model.
        /// </summary>
        [JsonProperty(PropertyName = "readPercentage")]
        public int ReadPercentage { get; set; }
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }
        [JsonProperty(PropertyName = "sessions")]
        public List<Studentsession> Sessions { get; set; }
    }

    public class StudentReport
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        /// <summary>
        /// Typed as Object so any JSON value fits; Newtonsoft.Json gives a JToken for an object or
        /// array.
        /// </summary>
        [JsonProperty(PropertyName = "department")]
        public Object Department { get; set; }
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "courses")]
        public List<StudentCourse> Courses { get; set; }
    }

    public class RootStudentDetails
    {
        [JsonProperty(PropertyName = "student")]
        public List<StudentReport> Student { get; set; }
    }
}
