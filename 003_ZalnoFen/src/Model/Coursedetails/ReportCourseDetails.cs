/*
 * Models a course report: a list of courses, each with one session, that session's students and
 * instructors, and counts of students who did or did not complete. CourseSpecification separately
 * carries a course status with planned and actual start and end dates as text. Session dates are
 * the only values here parsed into DateTime, so a malformed date there fails the whole
 * deserialization.
 */
using System;
using System.Collections.Generic;
using ZalnoFen.Model.Report;
using Newtonsoft.Json;

namespace ZalnoFen.Model.Coursedetails
{
    public class CourseSpecification
    {
        [JsonProperty("courseStatus")]
        public string CourseProgress { get; set; }

        [JsonProperty("startAt")]
        public string PlanStartdate { get; set; }

        /// <summary>
        /// The key "EndAt" is capitalized, unlike "startAt"; Json.NET still matches either spelling
        /// because its property lookup on read ignores case.
        /// </summary>
        [JsonProperty("EndAt")]
        public string PlanEnddate { get; set; }

        [JsonProperty("actualStartDate")]
        public string ActualStartdate { get; set; }

        [JsonProperty("actualEndDate")]
        public string ActualEnddate { get; set; }
    }

    public class Student
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("department")]
        public string Department { get; set; }

        [JsonProperty("courseStatus")]
        public string CourseStatus { get; set; }
        /// <summary>
        /// A whole-number percentage, 0 when the key is absent.
        /// </summary>
        [JsonProperty("readPercentage")]
        public int ReadPercentage { get; set; }
        [JsonProperty("assignmentStatus")]
        public string AssignmentStatus { get; set; }
    }

    public class Session
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("startDate")]
        public DateTime StartDate { get; set; }

        [JsonProperty("endDate")]
        public DateTime EndDate { get; set; }

        [JsonProperty("students")]
        public List<Student> Students { get; set; }
        
        /// <summary>
        /// Instructors reuse InstructorData from the Report model namespace.
        /// </summary>
        [JsonProperty("instructors")]
        public List<ZalnoFen.Model.Report.InstructorData> Instructors { get; set; }
    }

    public class Course
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("session")]
        public Session Session { get; set; }

        [JsonProperty("completedStudentCount")]
        public int CompletedStudentsCount { get; set; }

        /// <summary>
        /// The JSON keys say "Student" while the properties say "Students"; only the JsonProperty
        /// names must match the payload.
        /// </summary>
        [JsonProperty("incompletedStudentCount")]
        public int IncompletedStudentsCount { get; set; }
    }

    public class ReportCourseDetails
    {
        [JsonProperty("courses")]
        public List<Course> Courses { get; set; }
    }
}
