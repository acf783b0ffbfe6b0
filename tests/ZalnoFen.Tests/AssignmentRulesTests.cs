/*
 * Table-driven checks of the assignment rules: the time window an assignment falls in, which of
 * two assignments is picked, and how product and lesson statuses merge. They also cover reading a
 * lesson status from commit JSON, the button label for a product or assignment, the enrolment
 * button, and when feedback is due. Dates are whole-day offsets from the current clock, so each
 * case holds whenever it runs.
 */
using System;
using System.Collections.Generic;
using Xunit;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;

namespace ZalnoFen.Tests
{
    /// <summary>
    /// AssignmentHelper's and CommonUtils' rules about an assignment: where it stands in time,
    /// which one counts, the status a lesson gives it and the button the screens show for it.
    /// </summary>
    public class AssignmentRulesTests
    {
        /// <summary>
        /// Sets start and end that many days from now; a null offset leaves that bound unset.
        /// Status and type default to an unstarted course.
        /// </summary>
        private static Assignment Dated(int? startDay, int? endDay, string status = "NOT_ATTEMPTED", string type = "course")
        {
            var assignment = new Assignment { ProductStatus = status, ProductType = type };
            if (startDay.HasValue)
            {
                assignment.StartAt = DateTimeOffset.Now.AddDays(startDay.Value);
            }
            if (endDay.HasValue)
            {
                assignment.EndAt = DateTimeOffset.Now.AddDays(endDay.Value);
            }
            return assignment;
        }

        /// <summary>
        /// No dates give NONE. A past start with no end still counts as PRESENT: for -2 and null
        /// the window opened two days ago and nothing closes it.
        /// </summary>
        [Theory]
        [InlineData(null, null, AssignmentTime.NONE)]
        [InlineData(2, 5, AssignmentTime.FUTURE)]
        [InlineData(-5, -2, AssignmentTime.PAST)]
        [InlineData(-2, 2, AssignmentTime.PRESENT)]
        [InlineData(-2, null, AssignmentTime.PRESENT)]
        public void AssignmentTimeFollowsItsWindow(int? startDay, int? endDay, AssignmentTime expected)
        {
            Assert.Equal(expected, AssignmentHelper.GetAssignmentTime(Dated(startDay, endDay)));
        }

        /// <summary>
        /// The last number is the index of the expected pick. In row one, b (started two days ago,
        /// ends in two) beats a, which starts tomorrow. A future window beats a past one. With two
        /// running windows the later start wins, so -1 beats -3 in the last row.
        /// </summary>
        [Theory]
        [InlineData(1, 5, -2, 2, 1)]
        [InlineData(-5, -2, 1, 5, 1)]
        [InlineData(-1, 2, -3, 2, 0)]
        public void RelevantAssignmentIsCurrentThenFutureThenLatestStart(int aStart, int aEnd, int bStart, int bEnd, int expected)
        {
            var assignments = new List<Assignment> { Dated(aStart, aEnd), Dated(bStart, bEnd) };

            Assert.Same(assignments[expected], AssignmentHelper.GetRelevantAssignment(assignments));
        }

        /// <summary>
        /// The status further along wins from either side. An unrecognised lesson status keeps the
        /// product's, and a null product status takes the lesson's.
        /// </summary>
        [Theory]
        [InlineData("IN_COMPLETE", "PASSED", "PASSED")]
        [InlineData("PASSED", "IN_COMPLETE", "PASSED")]
        [InlineData("COMPLETED", "UNKNOWN", "COMPLETED")]
        [InlineData(null, "IN_COMPLETE", "IN_COMPLETE")]
        public void ProductKeepsTheBetterOfItsAndTheLessonsStatus(string productStatus, string lessonStatus, string expected)
        {
            Assert.Equal(expected, AssignmentHelper.CalculateOverallProductStatus(productStatus, lessonStatus));
        }

        /// <summary>
        /// With the flag set, passed under lmsCommit.sco.data becomes PASSED; the other rows,
        /// including an empty object, give IN_COMPLETE.
        /// </summary>
        [Theory]
        [InlineData("{\"lmsCommit\":{\"sco\":{\"data\":{\"cmi.core.lesson_status\":\"passed\"}}}}", true, "PASSED")]
        [InlineData("{\"cmi.core.lesson_status\":\"incomplete\"}", false, "IN_COMPLETE")]
        [InlineData("{}", false, "IN_COMPLETE")]
        public void CommitLessonStatusIsReadWhereTheContentKeepsIt(string commit, bool icf, string expected)
        {
            Assert.Equal(expected, AssignmentHelper.SetOfflineAssignmentLessonStatus(commit, icf));
        }

        /// <summary>
        /// The rows fix the precedence. An ended window shows overdue for an unstarted course, and
        /// a running webinar shows join. A failed course offers retry on attempt 1 but review on
        /// attempt 3, and a course not yet open shows details.
        /// </summary>
        [Theory]
        [InlineData("NOT_ATTEMPTED", "course", 1, 5, 1, "details")]
        [InlineData("NOT_ATTEMPTED", "webinar", -1, 1, 1, "join")]
        [InlineData("FAILED", "course", -1, 5, 1, "retry")]
        [InlineData("FAILED", "course", -1, 5, 3, "review")]
        [InlineData("COMPLETED", "course", -1, 5, 1, "review")]
        [InlineData("NOT_ATTEMPTED", "course", -5, -1, 1, "overdue")]
        [InlineData("IN_COMPLETE", "course", -1, 5, 1, "resume")]
        [InlineData("NOT_ATTEMPTED", "video", -1, 5, 1, "play")]
        [InlineData("NOT_ATTEMPTED", "ebook", -1, 5, 1, "read")]
        [InlineData("NOT_ATTEMPTED", "course", -1, 5, 1, "start")]
        public void ButtonOffersTheNextStep(string status, string type, int startDay, int endDay, int lastAttempt, string expected)
        {
            var assignment = Dated(startDay, endDay, status, type);
            assignment.LastAttempt = lastAttempt;

            Assert.Equal(expected, CommonUtils.GetInstance().GetButtonStatus(assignment));
        }

        [Theory]
        [InlineData("video", "play")]
        [InlineData("ebook", "read")]
        [InlineData("course", "start")]
        public void ProductWithoutAssignmentOffersItsKindsStep(string type, string expected)
        {
            // A bare Product with no dates or status still gets its per-type label.
            Assert.Equal(expected, CommonUtils.GetInstance().GetButtonStatus(new Product { ProductType = type }));
        }

        /// <summary>
        /// Ten users are always enrolled. Enrolled shows unenroll while the leave deadline is ahead
        /// and details once it has passed. Open shows enroll with 20 seats, and waitlist when the
        /// 10 seats are full and a waitlist exists. It shows details when full without a waitlist
        /// or when the session has ended.
        /// </summary>
        [Theory]
        [InlineData(EnrolmentType.ENROLLED, 2, 20, false, 5, "unenroll")]
        [InlineData(EnrolmentType.ENROLLED, -1, 20, false, 5, "details")]
        [InlineData(EnrolmentType.WAITLIST, 2, 10, true, 5, "leaveWaitlist")]
        [InlineData(EnrolmentType.OPEN, 2, 20, false, 5, "enroll")]
        [InlineData(EnrolmentType.OPEN, 2, 10, true, 5, "waitlist")]
        [InlineData(EnrolmentType.OPEN, 2, 10, false, 5, "details")]
        [InlineData(EnrolmentType.OPEN, 2, 20, false, -1, "details")]
        public void EnrolButtonFollowsTheSeatAndTheDeadlines(EnrolmentType status, int leaveTill, int seats, bool waitList, int sessionDay, string expected)
        {
            var enrolment = new Enrolments
            {
                Status = (int)status, IsUnEnrollment = true, UnEnrollmentAvailableTill = DateTimeOffset.Now.AddDays(leaveTill),
                AvailableSeats = seats, EnrolledUserCount = 10, IsWaitList = waitList,
                EndAt = DateTimeOffset.Now.AddDays(sessionDay), SessionStartAt = DateTimeOffset.Now.AddDays(sessionDay)
            };

            Assert.Equal(expected, CommonUtils.GetInstance().GetEnrollButtonStatus(enrolment));
        }

        /// <summary>
        /// Here feedback is due for a COMPLETED or FAILED course whose survey is NOT_ATTEMPTED.
        /// With mandatoryOnly set, a non-mandatory survey no longer makes it due.
        /// </summary>
        [Theory]
        [InlineData("COMPLETED", true, "NOT_ATTEMPTED", true, true)]
        [InlineData("FAILED", false, "NOT_ATTEMPTED", false, true)]
        [InlineData("FAILED", false, "NOT_ATTEMPTED", true, false)]
        [InlineData("COMPLETED", true, "COMPLETED", true, false)]
        [InlineData("IN_COMPLETE", true, "NOT_ATTEMPTED", true, false)]
        public void FeedbackIsDueForAFinishedCourseWithAnOpenSurvey(string status, bool mandatory, string surveyStatus, bool mandatoryOnly, bool expected)
        {
            var assignment = Dated(-1, 5, status);
            assignment.AssignmentFeedbacks.Add(new FeedbackAssignment { isMandatory = mandatory, status = surveyStatus });

            Assert.Equal(expected, CommonUtils.GetInstance().IsFeedbackSubmitStatusNeeded(assignment, mandatoryOnly));
        }
    }
}
