using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Realms;
using ZalnoFen.com.dorvanor.reader.models;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;

namespace ZalnoFen.Helper
{
    /// <summary>
    /// Rules about a product's assignments: which one counts, where it stands in time, and the
    /// status that a lesson result gives it.
    /// </summary>
    public static class AssignmentHelper
    {
        /// <summary>
        /// The stored assignment named by the product's RelevantAssignmentId; null when the
        /// product is null or has none (-1).
        /// </summary>
        public static Assignment GetRelevantAssignment(Product product)
        {
            if (product == null || product.RelevantAssignmentId == -1)
            {
                return null;
            }
            return Realm.GetInstance().Find<Assignment>(product.RelevantAssignmentId);
        }

        /// <summary>
        /// Picks the assignment to work on: a current or undated one before a future one, a
        /// future one before a past one, and among equals the one that starts last. Null for an
        /// empty list.
        /// </summary>
        public static Assignment GetRelevantAssignment(IList<Assignment> assignments)
        {
            if (assignments == null || assignments.Count == 0)
            {
                return null;
            }
            return assignments.OrderBy(item => TimeRank(GetAssignmentTime(item)))
                .ThenByDescending(item => item.StartAt)
                .First();
        }

        private static int TimeRank(AssignmentTime time)
        {
            switch (time)
            {
                case AssignmentTime.FUTURE:
                    return 1;
                case AssignmentTime.PAST:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// NONE when the assignment has neither start nor end; FUTURE before its start; PAST after
        /// its end; otherwise PRESENT. A missing end never passes.
        /// </summary>
        public static AssignmentTime GetAssignmentTime(Assignment assignment)
        {
            DateTimeOffset now = DateTimeOffset.Now;
            if (assignment.StartAt == default(DateTimeOffset) && assignment.EndAt == default(DateTimeOffset))
            {
                return AssignmentTime.NONE;
            }
            if (assignment.StartAt > now)
            {
                return AssignmentTime.FUTURE;
            }
            if (assignment.EndAt != default(DateTimeOffset) && assignment.EndAt < now)
            {
                return AssignmentTime.PAST;
            }
            return AssignmentTime.PRESENT;
        }

        /// <summary>
        /// The stored assignment of a course within a training program's session (and within the
        /// training plan, when one other than 0 is given); null when there is none.
        /// </summary>
        public static Assignment GetAssignmentForProductUnderTrainingProgram(int productId, int trainingProgramId, string sessionName, int trainingPlanId = 0)
        {
            return offline.DBService.GetDB().GetAssignmentForProductUnderTrainingProgram(productId, trainingProgramId, sessionName, trainingPlanId);
        }

        /// <summary>
        /// The lesson status of a commit: for ICF content from lmsCommit.sco.data, otherwise from
        /// the top level of the SCORM CMI data.
        /// </summary>
        public static string SetOfflineAssignmentLessonStatus(string commitData, bool icfContent)
        {
            JObject cmi = JObject.Parse(commitData);
            if (icfContent)
            {
                cmi = (JObject)cmi["lmsCommit"]["sco"]["data"];
            }
            return ToLessonStatus((string)cmi["cmi.core.lesson_status"]);
        }

        public static string SetOfflineAssignmentLessonStatus(CmiData cmiData)
        {
            return ToLessonStatus(cmiData.CMICORELESSON_STATUS);
        }

        /// <summary>
        /// Turns a CMI lesson status ("passed", "incomplete", "COMPLETE", ...) into the status
        /// names of LessonStatusPriorityMap; no status means the lesson is incomplete.
        /// </summary>
        private static string ToLessonStatus(string lessonStatus)
        {
            if (string.IsNullOrWhiteSpace(lessonStatus))
            {
                return LessonStatusPriorityMap.IN_COMPLETE.ToString();
            }
            string status = lessonStatus.Trim().ToUpperInvariant().Replace(' ', '_');
            switch (status)
            {
                case "INCOMPLETE":
                    return LessonStatusPriorityMap.IN_COMPLETE.ToString();
                case "COMPLETE":
                    return LessonStatusPriorityMap.COMPLETED.ToString();
                default:
                    return status;
            }
        }

        /// <summary>
        /// The product keeps the better of its status and the lesson's, ranked by
        /// StatusPriorityMap (lower is better); a status outside the map gives way to the other.
        /// </summary>
        public static string CalculateOverallProductStatus(string productStatus, string lessonStatus)
        {
            StatusPriorityMap productRank;
            StatusPriorityMap lessonRank;
            if (!Enum.TryParse(lessonStatus, true, out lessonRank))
            {
                return productStatus;
            }
            if (!Enum.TryParse(productStatus, true, out productRank) || lessonRank < productRank)
            {
                return lessonStatus;
            }
            return productStatus;
        }
    }
}
