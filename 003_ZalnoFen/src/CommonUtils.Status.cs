using System;
using System.Collections.Generic;
using System.Linq;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using ZalnoFen.Model.Coursedetails;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;

namespace ZalnoFen
{
    public partial class CommonUtils
    {
        /// <summary>
        /// The action a product's button offers: its relevant assignment's, else the one its type
        /// gives ("play", "read" or "start").
        /// </summary>
        public string GetButtonStatus(Product product)
        {
            Assignment assignment = AssignmentHelper.GetRelevantAssignment(product);
            if (assignment != null)
            {
                return GetButtonStatus(assignment);
            }
            if (IsVideo(product) || IsAudio(product))
            {
                return "play";
            }
            return product != null && IsProductType(product.ProductType, product.ProductTypeId, ProductType.EBOOK) ? "read" : "start";
        }

        /// <summary>
        /// The button label of a product opened without an assignment: Play, Read or Start.
        /// </summary>
        public string GetButtonStatusForNoAssignment(Product product)
        {
            if (IsVideo(product) || IsAudio(product))
            {
                return "Play";
            }
            return product != null && IsProductType(product.ProductType, product.ProductTypeId, ProductType.EBOOK) ? "Read" : "Start";
        }

        /// <summary>
        /// True when an item has no content to open from its card, so a tap opens its details and
        /// its attempt labels are hidden: a training program or a classroom session, or an item
        /// that is not yet available (checked when checkAvailability is set).
        /// </summary>
        public bool OpenDetailsOrHideViewForItem(Product product, bool checkAvailability = true)
        {
            if (product == null || isTrainingProgram(product) || isClassroom(product)
                || IsProductType(product.ProductType, product.ProductTypeId, ProductType.physicalClassroom))
            {
                return true;
            }
            if (checkAvailability && product.AvailableAt > DateTimeOffset.Now)
            {
                return true;
            }
            Assignment assignment = AssignmentHelper.GetRelevantAssignment(product);
            return assignment != null && OpenDetailsOrHideViewForItem(assignment);
        }

        /// <summary>
        /// True when an assignment has no content to open: a training program, a classroom
        /// session, or one whose button only offers details.
        /// </summary>
        public bool OpenDetailsOrHideViewForItem(Assignment assignment)
        {
            return assignment == null || IsProductType(assignment.ProductType, ProductType.trainingProgram)
                || IsProductType(assignment.ProductType, ProductType.classroom) || isPhysicalClassroom(assignment)
                || GetButtonStatus(assignment) == "details";
        }

        public bool AssignmentInRetry(Assignment assignment)
        {
            return assignment != null && GetButtonStatus(assignment) == "retry";
        }

        public bool AssignmentInReview(Assignment assignment)
        {
            return assignment != null && GetButtonStatus(assignment) == "review";
        }

        /// <summary>
        /// An assignment given again after an earlier attempt, and not yet started this time.
        /// </summary>
        public bool IsReassigned(Assignment assignment)
        {
            return assignment != null && assignment.LastAttempt > 1
                && string.Equals(assignment.ProductStatus, CourseStatus.NOT_ATTEMPTED, StringComparison.OrdinalIgnoreCase);
        }

        bool IsSession(Assignment assignment)
        {
            return IsProductType(assignment.ProductType, ProductType.webinar) || IsProductType(assignment.ProductType, ProductType.classroom)
                || isPhysicalClassroom(assignment) || isVirtualClassroom(assignment);
        }

        /// <summary>
        /// A session course of a training program that the user has not enrolled in while the
        /// program still runs.
        /// </summary>
        public bool isClassroomWebinarNeedEnroll(Assignment assignment, Assignment trainingProgramAssignment)
        {
            return assignment != null && IsSession(assignment) && !assignment.IsEnrolled
                && (trainingProgramAssignment == null || AssignmentHelper.GetAssignmentTime(trainingProgramAssignment) != AssignmentTime.PAST);
        }

        /// <summary>
        /// A session course of a training program whose enrolled session has ended unfinished,
        /// so the user has to enrol in another one.
        /// </summary>
        public bool isClassroomWebinarNeedEnrollAgain(Assignment assignment, Assignment trainingProgramAssignment)
        {
            if (assignment == null || !IsSession(assignment) || !assignment.IsEnrolled || assignment.EnrolledAssignmentId == 0)
            {
                return false;
            }
            Assignment enrolled = DBService.GetDB().GetAssignment(assignment.EnrolledAssignmentId);
            return enrolled != null && AssignmentHelper.GetAssignmentTime(enrolled) == AssignmentTime.PAST && !IsCourseCompleted(enrolled.ProductStatus);
        }

        /// <summary>
        /// The user may mark an external course complete once it has started and until it is done.
        /// </summary>
        public bool CoursesCompleteVisibility(Assignment assignment)
        {
            return assignment != null && IsProductType(assignment.ProductType, ProductType.EXTERNAL)
                && !IsCourseCompleted(assignment.ProductStatus) && AssignmentHelper.GetAssignmentTime(assignment) != AssignmentTime.FUTURE;
        }

        /// <summary>
        /// The action a session's enrolment button offers: "unenroll" while enrolled and leaving is
        /// still allowed, "leaveWaitlist" while waitlisted, "enroll" while seats are left,
        /// "waitlist" when full with a waitlist, else "details" (also once enrolment has closed).
        /// </summary>
        public string GetEnrollButtonStatus(Enrolments enrolment)
        {
            if (enrolment == null)
            {
                return "details";
            }
            DateTimeOffset now = DateTimeOffset.Now;
            switch ((EnrolmentType)enrolment.Status)
            {
                case EnrolmentType.ENROLLED:
                    return enrolment.IsUnEnrollment && enrolment.UnEnrollmentAvailableTill > now ? EnrolmentButtonStatus.unenroll.ToString() : "details";
                case EnrolmentType.WAITLIST:
                    return EnrolmentButtonStatus.leaveWaitlist.ToString();
            }
            if ((enrolment.EndAt != default(DateTimeOffset) && enrolment.EndAt < now) || IsDateTimePassed(enrolment.SessionStartAt))
            {
                return "details";
            }
            if (enrolment.AvailableSeats > enrolment.EnrolledUserCount)
            {
                return EnrolmentButtonStatus.enroll.ToString();
            }
            return enrolment.IsWaitList ? EnrolmentButtonStatus.waitlist.ToString() : "details";
        }

        /// <summary>
        /// The kind of an activity row: a prerequisite assignment, a course feedback (Feedback) or
        /// another feedback (FeedbackD), a survey, a classroom or webinar session (Other), else a
        /// course (Course).
        /// </summary>
        public ActivityType GetActivityType(ActivityAssignment activity)
        {
            if (activity.Type == ActivityMajorTypes.DEPENDENT_ASSIGNMENT.ToString())
            {
                return ActivityType.Prerequisite;
            }
            if (activity.Type == ActivityMajorTypes.feedback.ToString())
            {
                return string.IsNullOrEmpty(activity.SurveySubType) || activity.SurveySubType == FeedbackSubTypes.course.ToString()
                    ? ActivityType.CourseFeedback : ActivityType.FeedbackD;
            }
            if (activity.IsSurveyActivity)
            {
                return ActivityType.SURVEY;
            }
            if (IsProductType(activity.ProductType, ProductType.webinar) || IsProductType(activity.ProductType, ProductType.classroom)
                || IsProductType(activity.ProductType, ProductType.physicalClassroom) || IsProductType(activity.ProductType, ProductType.virtualClassroom))
            {
                return ActivityType.Other;
            }
            return ActivityType.Course;
        }

        /// <summary>
        /// True when every non-survey activity listed before this one is completed, so this one
        /// may be taken.
        /// </summary>
        public bool NonSurveyActivitiesPriorOver(IList<ActivityAssignment> activities, ActivityAssignment activity, ActivityType activityType)
        {
            foreach (ActivityAssignment item in activities)
            {
                if (item == activity || item.Equals(activity))
                {
                    return true;
                }
                if (!item.IsSurveyActivity && !IsCourseCompleted(item.Status) && !IsCourseCompleted(item.courseStatus))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The action an activity's button offers: "submit" for an open feedback or survey,
        /// "details" for one that is closed or done and for a session; for a course: "details"
        /// before it starts, then "review", "retry", "resume", "overdue" or "start".
        /// </summary>
        public string GetActivityButtonStatus(ActivityAssignment activity, Assignment assignment, ActivityType activityType)
        {
            DateTimeOffset now = DateTimeOffset.Now;
            switch (activityType)
            {
                case ActivityType.CourseFeedback:
                case ActivityType.FeedbackD:
                case ActivityType.SURVEY:
                    bool closed = activity.EndAt != default(DateTimeOffset) && activity.EndAt < now;
                    return closed || string.Equals(activity.Status, CourseStatus.COMPLETED, StringComparison.OrdinalIgnoreCase) ? "details" : "submit";
                case ActivityType.Prerequisite:
                    return GetButtonStatus(assignment);
                case ActivityType.Other:
                    return "details";
            }
            if (activity.StartAt > now)
            {
                return "details";
            }
            if (IsCourseCompleted(activity.Status))
            {
                return "review";
            }
            if (string.Equals(activity.Status, CourseStatus.FAILED, StringComparison.OrdinalIgnoreCase))
            {
                return activity.Attempt < activity.AttemptLimit ? "retry" : "review";
            }
            if (string.Equals(activity.Status, CourseStatus.IN_COMPLETE, StringComparison.OrdinalIgnoreCase))
            {
                return "resume";
            }
            return activity.EndAt != default(DateTimeOffset) && activity.EndAt < now ? "overdue" : "start";
        }

        /// <summary>
        /// The progress keyword of a course report: "completed", "yettostart" or "inprogress".
        /// </summary>
        public string GetCourseStatusValue(CourseSpecification courseSpecification)
        {
            string progress = courseSpecification == null ? null : courseSpecification.CourseProgress;
            if (IsCourseCompleted(progress))
            {
                return "completed";
            }
            if (string.IsNullOrEmpty(progress) || string.Equals(progress, CourseStatus.NOT_ATTEMPTED, StringComparison.OrdinalIgnoreCase))
            {
                return "yettostart";
            }
            return "inprogress";
        }

        /// <summary>
        /// The result keyword of an assignment status, by its card type: "assignedtome",
        /// "inprogress", "yettostart", "completed", "upcoming", "overdue", "passed", "failed",
        /// "browsed", else "nostatus".
        /// </summary>
        public string GetAssignmentResult(string status)
        {
            CourseCardTypes card;
            if (string.Equals(status, CourseStatus.COMPLETE, StringComparison.OrdinalIgnoreCase))
            {
                return "completed";
            }
            if (string.Equals(status, "INCOMPLETE", StringComparison.OrdinalIgnoreCase))
            {
                return "inprogress";
            }
            if (string.IsNullOrEmpty(status) || !Enum.TryParse(status, true, out card) || !Enum.IsDefined(typeof(CourseCardTypes), card))
            {
                return "nostatus";
            }
            switch (card)
            {
                case CourseCardTypes.ASSIGNED_TO_ME:
                    return "assignedtome";
                case CourseCardTypes.IN_COMPLETE:
                    return "inprogress";
                case CourseCardTypes.NOT_ATTEMPTED:
                    return "yettostart";
                case CourseCardTypes.COMPLETED:
                    return "completed";
                case CourseCardTypes.UPCOMING:
                    return "upcoming";
                case CourseCardTypes.OVERDUE:
                    return "overdue";
                case CourseCardTypes.PASSED:
                    return "passed";
                case CourseCardTypes.FAILED:
                    return "failed";
                case CourseCardTypes.BROWSED:
                    return "browsed";
                default:
                    return "nostatus";
            }
        }

        /// <summary>
        /// The certificate of a course result: the first id above 0, else 0 (none).
        /// </summary>
        public int GetCertificate(CourseResultData courseResultData)
        {
            if (courseResultData == null || courseResultData.courseSpecification == null)
            {
                return 0;
            }
            CourseResultItem item = courseResultData.courseSpecification.FirstOrDefault(result => result.CertificateId > 0);
            return item == null ? 0 : item.CertificateId;
        }

        /// <summary>
        /// The best score of a result, e.g. "80%": the one the server gives, else the highest of
        /// its attempts' scores; "--" when it has none.
        /// </summary>
        public string FetchBestScore(CourseResultItem result)
        {
            if (!string.IsNullOrWhiteSpace(result.BestScore))
            {
                return result.BestScore + "%";
            }
            double best = -1, score;
            foreach (Attempt attempt in result.Attempts ?? new List<Attempt>())
            {
                if (double.TryParse(attempt.ActualScore, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out score) && score > best)
                {
                    best = score;
                }
            }
            return best < 0 ? "--" : best.ToString(System.Globalization.CultureInfo.InvariantCulture) + "%";
        }

        /// <summary>
        /// Every attempt of every result, each marked with the assignment it belongs to.
        /// </summary>
        public List<Attempt> GetB2CAttemptsDetails(CourseResultData courseResultData)
        {
            List<Attempt> attempts = new List<Attempt>();
            if (courseResultData == null || courseResultData.courseSpecification == null)
            {
                return attempts;
            }
            foreach (CourseResultItem item in courseResultData.courseSpecification)
            {
                foreach (Attempt attempt in item.Attempts ?? new List<Attempt>())
                {
                    attempt.AssignmentId = item.Id;
                    attempts.Add(attempt);
                }
            }
            return attempts;
        }

        /// <summary>
        /// The tab to show: the selected one while it has assignments, else the first that has
        /// some, else the first tab.
        /// </summary>
        public CourseCardTypes GetFirstVisibleTab(Dictionary<CourseCardTypes, List<Assignment>> tabs, int selected)
        {
            CourseCardTypes current = (CourseCardTypes)selected;
            if (tabs == null || tabs.Count == 0)
            {
                return current;
            }
            if (tabs.ContainsKey(current) && tabs[current] != null && tabs[current].Count > 0)
            {
                return current;
            }
            foreach (KeyValuePair<CourseCardTypes, List<Assignment>> tab in tabs)
            {
                if (tab.Value != null && tab.Value.Count > 0)
                {
                    return tab.Key;
                }
            }
            return tabs.Keys.First();
        }

        public bool IsFilteredDataEmpty(Dictionary<DashCategories, List<Assignment>> data)
        {
            return data == null || data.Values.All(list => list == null || list.Count == 0);
        }

        public int NoOfMandattoryCourses(List<ProductCollection> collections)
        {
            return collections == null ? 0 : collections.Count(item => item.IsMandatory);
        }

        public int NoOfLinkedAccount()
        {
            return DBService.GetDB().GetLinkedAccounts().Count;
        }
    }
}
