using System.Linq;
using System.Text.Json.Nodes;
using Android.Content;
using Android.StandIn;
using lorvora.Droid.Activities;
using lorvora.Droid.Portal.Activities;
using lorvora.Droid.Portal.Fragments.Dashboard.Redesign;
using Xunit;

namespace lorvora.Droid.Tests.Jobs
{
    /// <summary>Course details, results and certificates, training plans and programs, and the trainings open for
    /// enrolment, driven on the device as asha of Northwind (meera for the personal tenant's favourites).</summary>
    [Collection("Device")]
    public class CourseDetailsJobsTests
    {
        readonly DeviceFixture device;

        public CourseDetailsJobsTests(DeviceFixture device)
        {
            this.device = device;
        }

        LmsServer.ServerState Server => device.Session.Server.State;

        /// <summary>Runs the work, then puts the stand-in's sessions, asha's places in them and her assignments back
        /// as they were, so that later tests see the seeded data.</summary>
        internal void KeepingTheSessions(System.Action work)
        {
            JsonArray sessions;
            string[] assignments;
            lock (Server.Sync)
            {
                sessions = (JsonArray)Server.Enrollments.DeepClone();
                assignments = Server.Assignments.Select(a => (string)a["id"].ToString()).ToArray();
            }
            try
            {
                work();
            }
            finally
            {
                lock (Server.Sync)
                {
                    Server.EnrolmentStatus.Clear();
                    Server.Enrollments.Clear();
                    foreach (var session in sessions)
                    {
                        Server.Enrollments.Add(session.DeepClone());
                    }
                    foreach (var added in Server.Assignments.Where(a => !assignments.Contains(a["id"].ToString())).ToList())
                    {
                        Server.Assignments.Remove(added);
                    }
                }
                device.SignOut();
            }
        }

        int StatusOf(int session)
        {
            lock (Server.Sync)
            {
                int status;
                Server.EnrolmentStatus.TryGetValue("1001:" + session, out status);
                return status;
            }
        }

        /// <summary>Job 9: a dashboard card opens the details of its course with the activities, overview and results
        /// tabs; share hands the product's link to another app.</summary>
        [Fact]
        public void ACardOpensTheCourseDetailsWithItsTabsAndShare()
        {
            device.SignIn();
            string details = device.Run("item assignments_recycler 0");
            Assert.IsType<CourseDetailsActivity>(Host.TopActivity);
            Assert.Contains("TextView CourseName \"Hand Hygiene Basics\"", details);
            Assert.Contains("TextView DetailCourseStatusTextView \"Completed\"", details);
            Assert.Matches("TabLayout tabs\\s+TextView \"Activities\"\\s+TextView \"Overview\"\\s+TextView \"Results\"", details);

            device.Run("menu menu_item_share");
            var chooser = Host.OutsideIntents.Last();
            Assert.Equal(Intent.ActionChooser, chooser.Action);
            var share = (Intent)chooser.Extras.Get(Intent.ExtraIntent);
            Assert.Equal(Intent.ActionSend, share.Action);
            Assert.EndsWith("https://portal.platform.example/product-details-page/502?productid=502", share.GetStringExtra(Intent.ExtraText));
            device.SignOut();
        }

        /// <summary>Job 9: the instructor feedback of the activities tab lists the course's instructors in a popup;
        /// picking one opens the feedback of that instructor.</summary>
        [Fact]
        public void TheInstructorsPopupOpensTheChosenInstructorsFeedback()
        {
            device.SignIn();
            string activities = device.Run("item assignments_recycler 0");
            Assert.Contains("TextView tv_details_title \"Course feedback 1\"", activities);
            string popup = device.Run("item listView_Timeline 0");
            Assert.Contains("RecyclerView instructorRecyclerView items=2", popup);
            Assert.Matches("TextView tv_instructor \"Dr Priya Nair\"[\\s\\S]*TextView tv_instructor \"Tom Reyes\"", popup);

            // The feedback screen itself belongs to the surveys job; here only that the pick reaches it.
            device.Session.Run("item instructorRecyclerView 1");
            var feedback = Assert.IsType<FeedbackActivity>(Host.TopActivity);
            Assert.Equal(8504, feedback.Intent.GetIntExtra("assignmentFeedbackId", -1));
            Assert.Equal(8002, feedback.Intent.GetIntExtra("assignmentId", -1));
            device.SignOut();
        }

        /// <summary>Job 9, personal tenant: the favourite toggle of a subscribed course changes the stand-in's
        /// favourites, and the menu icon follows.</summary>
        [Fact]
        public void TheFavouriteToggleChangesTheStandInAndTheIcon()
        {
            device.SignIn("meera");
            device.Run("item library_recycler 0");
            Assert.IsType<CourseDetailsActivity>(Host.TopActivity);
            try
            {
                Assert.Contains("menu menu_item_favourite \"Favourite\" icon=unfavourite", device.Run("wait"));
                string added = device.Run("menu menu_item_favourite");
                Assert.Contains("Successfully added to favourites", added);
                Assert.Contains("icon=favourite_icon", added);
                lock (Server.Sync)
                {
                    Assert.Contains(701, Server.Favourites["3001"]);
                }
                Assert.Contains("icon=unfavourite", device.Run("menu menu_item_favourite"));
                lock (Server.Sync)
                {
                    Assert.DoesNotContain(701, Server.Favourites["3001"]);
                }
            }
            finally
            {
                device.SignOut();
            }
        }

        /// <summary>Jobs 9 and 12: from the trainings open for enrolment, a session's details enrol and leave through
        /// the stand-in, and show each answer at once (offline, the button only says that enrolling needs the network);
        /// the enrolled date is the stand-in's, and the lists of the trainings screen follow.</summary>
        [Fact]
        public void EnrolAndLeaveASessionFromTheTrainingsAvailable()
        {
            KeepingTheSessions(() =>
            {
                device.SignIn();
                string trainings = device.Run("click trainingEnrollmentsButton");
                Assert.IsType<TrainingEnrollmentsActivity>(Host.TopActivity);
                Assert.Contains("RecyclerView list_recycler items=3", trainings);
                Assert.Contains("TextView subtitle \"Vacancies : 6\"", trainings);

                device.Run("item list_recycler 0");
                device.Run("network off");
                Assert.Contains("message=\"Enrollment needs an internet connection.\"", device.Run("click StatusButton"));
                Assert.IsType<CourseDetailsActivity>(Host.TopActivity);
                device.Run("button positive");
                device.Run("network on");
                // With the token expired, the enrolment is sent again once it is renewed.
                device.Run("wait 1000");
                device.Run("lms expire");
                string enrolled = device.Run("click StatusButton");
                Assert.Equal(1, StatusOf(6001));
                Assert.Contains("Button StatusButton \"Unenroll\"", enrolled);
                Assert.Contains("TextView tv_available_seats \"5\"", enrolled);
                Assert.Contains("TextView tv_enrolled_date \"" + System.DateTime.Now.ToString("dd-MMM-yy"), enrolled);
                string left = device.Run("click StatusButton");
                Assert.Equal(0, StatusOf(6001));
                Assert.Contains("Button StatusButton \"Enroll\"", left);
                Assert.Contains("TextView tv_available_seats \"6\"", left);
                device.Run("click StatusButton");

                string open = device.Run("back");
                Assert.Contains("RecyclerView list_recycler items=2", open);
                Assert.DoesNotContain("BLS Batch A", open);
                string mine = device.Run("item tabs_recycler 1");
                Assert.Contains("TextView title \"BLS Batch A\"", mine);
                Assert.Contains("TextView subtitle \"Vacancies : 5\"", mine);
            });
        }

        /// <summary>The enrolment button of a session as its seats, waitlist and approval rule it, and what asking
        /// to join makes of it on the stand-in and on the screen.</summary>
        [Theory]
        [InlineData(0, 6001, "Enroll", "Enroll", 1, "Unenroll")]
        [InlineData(1, 6002, "Join waitlist", "Waitlist", 2, "Leave waitlist")]
        [InlineData(2, 6003, "Enroll", "Enroll (needs approval)", 2, "Leave waitlist")]
        public void TheEnrolButtonFollowsSeatsWaitlistAndApproval(int position, int session, string button, string message, int status, string after)
        {
            KeepingTheSessions(() =>
            {
                device.SignIn();
                device.Run("click trainingEnrollmentsButton");
                string details = device.Run("item list_recycler " + position);
                Assert.Contains("Button StatusButton \"" + button + "\"", details);
                Assert.Contains("TextView tv_enrollment_status_msg \"" + message + "\"", details);
                Assert.Contains("Button StatusButton \"" + after + "\"", device.Run("click StatusButton"));
                Assert.Equal(status, StatusOf(session));
            });
        }

        /// <summary>Job 10: the results tab lists the assignment's attempts and scores; its certificate opens
        /// CertificateActivity, where PDFNet refuses the licence and the screen's own error shows; sharing the
        /// certificate ends in the share error; offline, the certificate request's error is a toast.</summary>
        [Fact]
        public void ResultsShowTheAttemptsAndTheCertificateEndsInTheLicenceError()
        {
            device.SignIn();
            device.Run("item assignments_recycler 0");
            string results = device.Run("item tabs 2");
            Assert.Contains("TextView attempt \"Attempt 1\"", results);
            Assert.Contains("TextView postPercentage \"85%\"", results);
            Assert.Contains("TextView textViewitem_content_attempt_value \" 1 / 3\"", results);
            Assert.Contains("TextView textViewitem_content_best_score_value \" 85%\"", results);
            Assert.Contains("TextView textViewitem_content_pass_score_value \" 70%\"", results);
            Assert.Contains("TextView textViewitem_content_credit_value \" 3 Points\"", results);

            string certificate = device.Run("click button_view_certf");
            Assert.IsType<CertificateActivity>(Host.TopActivity);
            Assert.Contains("== dialog \"The file is invalid\" message=\"PDFNet.Initialize: the license key is not valid\"", certificate);
            device.Run("button positive");
            Assert.IsType<CourseDetailsActivity>(Host.TopActivity);

            Assert.Contains("== dialog \"Share\" message=\"Unable to share\"", device.Run("click button_share_certf"));
            device.Run("button positive");
            device.Run("network off");
            string offline = device.Run("click button_view_certf");
            device.Run("network on");
            Assert.Contains("== toast message=\"An error occurred while sending the request.\"", offline);
            Assert.DoesNotContain("== dialog", offline);
            device.SignOut();
        }

        /// <summary>Job 10: the results of an attempt not yet finished (admin.nw's Hand Hygiene Basics) show no
        /// completion date.</summary>
        [Fact]
        public void AnUnfinishedAttemptHasNoCompletionDate()
        {
            ReportsTests.SignIn(device, "admin.nw", "Admin@123", "1002");
            device.Run("wait");
            device.Run("item card_tabs_recycler 1");
            device.Run("item assignments_recycler 0");
            Assert.Contains("TextView textViewCompletedOn \"--\"", device.Run("item tabs 2"));
            device.SignOut();
        }

        /// <summary>Job 11: a card's training plan opens the plan with its assignments and progress and its info tab;
        /// a course of a program opens the program with its mandatory and optional courses, their status and
        /// prerequisites.</summary>
        [Fact]
        public void TheTrainingPlanAndItsProgram()
        {
            device.SignIn();
            string plan = device.Run("click training_plan");
            Assert.IsType<TrainingPlanDetailsActivity>(Host.TopActivity);
            Assert.Contains("TextView txtTitleToolbar \"Onboarding 2026\"", plan);
            Assert.Contains("RecyclerView rvCourseDetails items=2", plan);
            Assert.Contains("TextView title \"Hand Hygiene Basics\"", plan);
            Assert.Contains("ProgressBar standalone_progress_bar 50%", plan);
            Assert.Contains("TextView tvTrainingPlancode \" TP-ONB\"", device.Run("item tabs 1"));

            device.Run("item tabs 0");
            string program = device.Run("click training_program");
            Assert.IsType<TrainingProgramDetailsActivity>(Host.TopActivity);
            Assert.Contains("TextView txtTitleToolbar \"New Joiner Program\"", program);
            Assert.Contains("RecyclerView rv_training_program_collection items=3", program);
            Assert.Contains("TextView descriptiveCourseTitle \"Leadership at Work\"", program);
            Assert.Contains("TextView mandatory_label \" No\"", program);
            // Code Pink Essentials, first in the program and not yet done, is the prerequisite of the courses after it.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(program, "TextView prerequisite_label \"Code Pink Essentials\"").Count);
            Assert.Contains("TextView txtMandatoryStatus \"0/2 courses Enrollment completed\"", program);

            // admin.nw has no assignment of the program; found by search, it still opens on its three tabs.
            device.SignOut();
            ReportsTests.SignIn(device, "admin.nw", "Admin@123", "1002");
            device.Run("click imgSearchIcon");
            device.Run("text search_src_text joiner");
            Assert.Contains("ViewPager ScreenContainer page=0/3", device.Run("item recyclerview 0"));
            device.Run("back");
            device.Run("back");
            device.SignOut();
        }
    }
}
