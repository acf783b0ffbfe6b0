using System;
using System.Linq;
using System.Text.Json.Nodes;
using Android.StandIn;
using lorvora.Droid.Portal.Activities;
using Xunit;
using ZalnoFen;
using ZalnoFen.offline;

namespace lorvora.Droid.Tests.Jobs
{
    /// <summary>The dashboards, credits, leaderboard, surveys and feedback, calendar and interest form, driven on the
    /// device as a user would, signed in as asha of Northwind (or meera, the personal tenant).</summary>
    [Collection("Device")]
    public class DashboardJobsTests
    {
        readonly DeviceFixture device;

        public DashboardJobsTests(DeviceFixture device)
        {
            this.device = device;
        }

        LmsServer.ServerState Server => device.Session.Server.State;

        /// <summary>Adds an assignment for asha to the stand-in, shaped like her first one, for the next sync to bring.</summary>
        JsonObject AddAssignment(int productId, DateTime startAt, DateTime endAt)
        {
            lock (Server.Sync)
            {
                var added = Server.Assignments.First(a => (int)a["id"] == 8001).DeepClone().AsObject();
                added["id"] = Server.NextId();
                added["productId"] = productId;
                added["productName"] = (string)Server.Product(productId)["name"];
                added["startAt"] = startAt.ToString("yyyy-MM-ddTHH:mm:ssZ");
                added["endAt"] = endAt.ToString("yyyy-MM-ddTHH:mm:ssZ");
                added["updatedTime"] = LmsServer.Wire.Now();
                Server.Assignments.Add(added);
                return added;
            }
        }

        /// <summary>Takes the added assignment off the stand-in and out of the app's store, so later tests see the data as
        /// it was.</summary>
        void Remove(JsonObject assignment)
        {
            int id = (int)assignment["id"];
            lock (Server.Sync)
            {
                Server.Assignments.Remove(assignment);
            }
            device.Session.OnMain(() =>
            {
                var realm = Realms.Realm.GetInstance();
                realm.Write(() => realm.All<ZalnoFen.Model.Assignment>().ToList().Where(a => a.AssignmentNumber == id).ToList().ForEach(a => realm.Remove(a)));
            });
        }

        /// <summary>The app comes back to the foreground, which starts a sync with the stand-in.</summary>
        string Sync()
        {
            device.Run("background");
            device.Run("foreground");
            return device.Run("wait");
        }

        /// <summary>Job 13: the Theme Two dashboard of a Northwind learner: rank and credit cards, the status tabs with
        /// their counts, a course tab's cards, the library tab; a new assignment on the stand-in and an enrolment made on
        /// the device show after a sync, the enrolment under the enrollments tab that then appears.</summary>
        [Fact]
        public void DashboardShowsTheAssignmentTabsLibraryAndCardsAndFollowsASync()
        {
            JsonObject added = null;
            JsonObject enrolled = null;
            try
            {
                string home = device.SignIn();
                Assert.Contains("TextView dashboard_rank \"Rank : 2nd\"", home);
                Assert.Contains("TextView dashboard_scores \"Credits : 3 / 8\"", home);
                Assert.Contains("TextView title \"In Progress(2)\"", home);
                string notAttempted = device.Run("item card_tabs_recycler 1");
                Assert.Contains("TextView title \"Not Attempted(2)\"", notAttempted);
                Assert.Matches("TextView title \"Code Pink Essentials\"[\\s\\S]*TextView title \"New Joiner Program\"", notAttempted);

                string programs = device.Run("item course_tabs_recycler 4");
                Assert.Contains("TextView title \"Not Attempted(1)\"", programs);
                Assert.Contains("RecyclerView assignments_recycler items=1", programs);
                Assert.Contains("TextView title \"New Joiner Program\"", programs);
                device.Run("item course_tabs_recycler 0");

                string library = device.Run("click tab_library");
                Assert.Contains("RecyclerView library_recycler", library);
                Assert.Contains("TextView v2_tvTitle \"Medication Safety Handbook\"", library);

                added = AddAssignment(507, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddDays(60));
                Assert.DoesNotContain("LinearLayout tab_enrollments", device.Run("click tab_assignments"));
                Assert.Contains("TextView title \"Not Attempted(3)\"", Sync());

                // The shelf syncs as it comes back after the enrolment.
                new CourseDetailsJobsTests(device).KeepingTheSessions(() =>
                {
                    device.Run("click trainingEnrollmentsButton");
                    device.Run("item list_recycler 0");
                    Assert.Contains("Button StatusButton \"Unenroll\"", device.Run("click StatusButton"));
                    lock (Server.Sync)
                    {
                        enrolled = Server.Assignments.Last().AsObject();
                    }
                    device.Run("back");
                    device.Run("back");
                    device.Run("click tab_enrollments");
                    string enrolments = device.Run("item card_tabs_recycler 1");
                    Assert.Contains("TextView title \"Not Started(1)\"", enrolments);
                    Assert.Contains("RecyclerView assignments_recycler items=1", enrolments);
                    Assert.Contains("TextView title \"BLS Workshop\"", enrolments);
                });
            }
            finally
            {
                if (added != null)
                {
                    Remove(added);
                }
                if (enrolled != null)
                {
                    Remove(enrolled);
                }
                device.SignOut();
            }
        }

        /// <summary>Job 14: the redesigned dashboard, put in the shelf's container as the bar's item handler puts a
        /// dashboard: the summary cards, the due-soon and everything-else sections, view all, and My library.</summary>
        [Fact]
        public void TheRedesignedDashboardGroupsTheAssignmentsByDueDate()
        {
            JsonObject dueSoon = null;
            try
            {
                device.SignIn();
                dueSoon = AddAssignment(507, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddDays(5));
                Sync();
                var home = (BookshelfActivity)Host.TopActivity;
                device.Session.OnMain(() => home.SupportFragmentManager.BeginTransaction()
                    .Replace(Resource.Id.container, new lorvora.Droid.Portal.Fragments.Dashboard.Redesign.TabbedView(), "Dashboard").AddToBackStack("Dashboard").Commit());
                string dash = device.Run("wait");
                Assert.Contains("TextView \"My library\"", dash);
                string dueSoonSection = dash.Substring(dash.IndexOf("RecyclerView ten_days_view"));
                string elseSection = dash.Substring(dash.IndexOf("RecyclerView everything_else_view"), dash.IndexOf("RecyclerView summary_view") - dash.IndexOf("RecyclerView everything_else_view"));
                Assert.Contains("TextView title \"Bedside Communication\"", dueSoonSection);
                Assert.DoesNotContain("Bedside Communication", elseSection);
                Assert.Contains("TextView title \"Code Pink Essentials\"", elseSection);
                Assert.Contains("TextView tv_actual_rank \"2nd Rank\"", dash);

                string all = device.Run("click view_all_button");
                Assert.Contains("== activity DashboardViewAll", all);
                Assert.Contains("RecyclerView dash_view_all_recycler items=7", all);
                device.Run("back");
                string board = device.Run("click leaderboardLayoutRelative");
                Assert.Contains("== activity LeaderBoardDetailsActivity", board);
                Assert.Contains("RecyclerView recyclerView items=3", board);
                device.Run("back");
                Assert.Contains("== activity CreditViewAll", device.Run("click creditLayoutLinear"));
            }
            finally
            {
                if (dueSoon != null)
                {
                    Remove(dueSoon);
                }
                device.SignOut();
            }
        }

        /// <summary>The personal tenant's dashboard: its assignments tab is the library of the learner's subscriptions,
        /// the other tab her favourites; with no credits the credits card answers with a message.</summary>
        [Fact]
        public void PersonalDashboardShowsTheSubscriptionsAndFavourites()
        {
            try
            {
                string home = device.SignIn("meera");
                Assert.Contains("TextView tab_library_text \"My favourites\"", home);
                Assert.Contains("RecyclerView library_recycler items=2", home);
                Assert.Contains("TextView v2_tvTitle \"Healthy Eating 101\"", home);

                Assert.Contains("TextView library_empty_text \"No favourites yet.\"", device.Run("click tab_library"));
                Assert.Contains("Credits are not available.", device.Run("click credits_view"));
                Assert.IsType<BookshelfActivity>(Host.TopActivity);
            }
            finally
            {
                device.SignOut();
            }
        }

        /// <summary>Job 15: the credits list and a certificate. The certificate viewer's PDF licence is refused, which it
        /// says in its own error dialog; sharing meets the refusal in the share error; offline, the request's error is a
        /// toast.</summary>
        [Fact]
        public void CreditsListTheCompletedCoursesAndOpenTheirCertificate()
        {
            try
            {
                device.SignIn();
                string credits = device.Run("click credits_view");
                Assert.Contains("== activity CreditViewAll", credits);
                Assert.Contains("TextView credit_scored \"3\"", credits);
                Assert.Contains("TextView available_credit \"/8\"", credits);
                Assert.Contains("TextView objectName \"Hand Hygiene Basics\"", credits);

                string certificate = device.Run("click creditView");
                Assert.Contains("== activity CertificateActivity", certificate);
                Assert.Contains("== dialog \"The file is invalid\"", certificate);
                device.Run("button positive");

                Assert.Contains("== dialog \"Share\" message=\"Unable to share\"", device.Run("click creditsShare"));
                device.Run("button positive");
                device.Run("network off");
                string offline = device.Run("click creditView");
                device.Run("network on");
                Assert.Contains("== toast message=\"An error occurred while sending the request.\"", offline);
                Assert.DoesNotContain("== dialog", offline);
            }
            finally
            {
                device.SignOut();
            }
        }

        /// <summary>Job 16: the leaderboard from the dashboard's rank card, the learner's own row named You.</summary>
        [Fact]
        public void TheRankCardOpensTheLeaderboard()
        {
            try
            {
                device.SignIn();
                string board = device.Run("click rank_view");
                Assert.Contains("== activity LeaderBoard", board);
                Assert.Contains("RecyclerView recyclerView items=5", board);
                Assert.Matches("TextView name \"You\"\\s+TextView rank \"2\"", board);
                Assert.Contains("TextView name \"Vikram Shah\"", board);
            }
            finally
            {
                device.SignOut();
            }
        }

        /// <summary>Job 17: a survey from My Surveys. Submitting with no answers marks the questions; with every answer
        /// given the stand-in records them and the form closes.</summary>
        [Fact]
        public void ASurveyIsAnsweredAndTheStandInRecordsTheAnswers()
        {
            JsonNode original;
            lock (Server.Sync)
            {
                original = Server.Assignments.First(a => (int)a["id"] == 8005).DeepClone();
            }
            try
            {
                device.SignIn();
                Assert.Contains("TextView assignmentTitle \"Staff Wellbeing Survey\"", device.Run("click mySurveysButton"));
                string form = device.Run("click v2_btnRead");
                Assert.Contains("== activity FeedbackActivity", form);
                Assert.Contains("TextView question \"I feel supported at work.\"", form);

                string marked = device.Run("click btn_feedbacksubmit");
                Assert.Equal(2, CountOf(marked, "TextView validationMsgField"));
                device.Run("click optionTrue");
                string remarked = device.Run("click btn_feedbacksubmit");
                Assert.Equal(1, CountOf(remarked, "TextView validationMsgField"));
                // The redrawn form still shows the answer given.
                Assert.Contains("RadioButton optionTrue \"True\" [x]", remarked);
                Assert.Empty(Server.SurveyAnswers);

                device.Run("click option2");
                string back = device.Run("click btn_feedbacksubmit");
                Assert.Contains("== activity SurveyActivity", back);
                Assert.DoesNotContain("FeedbackActivity", back);
                // The card reads the assignment's status, so it offers no second start.
                Assert.Contains("TextView assignment_status \"Completed\"", back);
                Assert.DoesNotContain("v2_btnRead", back);
                JsonObject answer = Assert.Single(Server.SurveyAnswers);
                Assert.Equal(8005, (int)answer["assignmentId"]);
                Assert.Equal(2, answer["questions"].AsArray().Count);
                Assert.All(answer["questions"].AsArray(), q => Assert.Single(q["questionOptions"].AsArray()));
            }
            finally
            {
                lock (Server.Sync)
                {
                    var assignments = Server.Assignments;
                    int index = assignments.IndexOf(assignments.First(a => (int)a["id"] == 8005));
                    assignments[index] = original;
                    Server.SurveyAnswers.Clear();
                }
                device.SignOut();
            }
        }

        /// <summary>Job 17: the instructors of a course share one survey, yet each one's feedback keeps its own answers: after
        /// Tom's is sent, Priya's opens blank, a blank Submit is refused, and hers is sent naming her.</summary>
        [Fact]
        public void EachInstructorsFeedbackKeepsItsOwnAnswers()
        {
            try
            {
                device.SignIn();
                device.Run("item assignments_recycler 0");
                device.Run("item listView_Timeline 0");
                device.Run("item instructorRecyclerView 1");
                device.Run("click option1");
                device.Run("click optionYes");
                device.Run("text option Shorter videos");
                device.Run("click btn_feedbacksubmit");
                device.Run("item listView_Timeline 0");
                Assert.Contains("This feedback is for Dr Priya Nair", device.Run("item instructorRecyclerView 0"));
                Assert.Equal(3, CountOf(device.Run("click btn_feedbacksubmit"), "TextView validationMsgField"));
                device.Run("click option2");
                device.Run("click optionNo");
                device.Run("text option More practice");
                Assert.Contains("== activity CourseDetailsActivity", device.Run("click btn_feedbacksubmit"));
                lock (Server.Sync)
                {
                    Assert.Equal(new[] { "2102", "2101" }, Server.SurveyAnswers.Select(a => (string)a["instructorId"]));
                }
            }
            finally
            {
                lock (Server.Sync)
                {
                    Server.SurveyAnswers.Clear();
                }
                device.SignOut();
            }
        }

        static int CountOf(string screen, string line)
        {
            return screen.Split('\n').Count(l => l.Trim() == line || l.Trim().StartsWith(line + " "));
        }

        /// <summary>Job 18: the training calendar marks the days on which an assignment starts or ends, and lists the
        /// picked day's assignments under Starting and Completing.</summary>
        [Fact]
        public void TheCalendarMarksTheDaysWithAssignmentsAndListsThePickedDay()
        {
            DateTime today = DateTime.UtcNow.Date;
            JsonObject added = AddAssignment(507, today.AddHours(9), today.AddDays(90));
            try
            {
                device.SignIn();
                string calendar = device.Run("click dashboardTrainingCalendarButton");
                Assert.Contains("== activity TrainingCalendarActivity", calendar);
                Assert.Matches("TextView datelabel \"" + today.Day + "\"\\s+View mark", calendar);
                Assert.DoesNotMatch("TextView datelabel \"\"\\s+View mark", calendar);
                Assert.Contains("RecyclerView calendar_assignments items=1", calendar);
                Assert.Contains("\"" + (string)added["productName"] + "\"", calendar);
                Assert.Contains("RecyclerView calendar_assignments items=0", device.Run("item calendar_tabs 1"));
            }
            finally
            {
                Remove(added);
                device.SignOut();
            }
        }

        /// <summary>Job 19: a guest's dashboard offers the interest form; the page's answers come back through the
        /// JavaScript bridge: 1 shows the thanks page, 2 closes the form.</summary>
        [Fact]
        public void AGuestOpensTheInterestFormAndThePageAnswersThroughTheBridge()
        {
            device.SignOut();
            device.Open<BookshelfActivity>();
            Assert.Contains("TextView title_view \"No notifications\"", device.Run("click dashboard"));
            string form = device.Run("click coursesFahint");
            Assert.Contains("== activity InterstedFormActivity", form);
            Assert.Contains("file:///android_asset/interstedForm.html", form);

            var web = device.Session.OnMain(() => Host.TopActivity.FindViewById<Android.Webkit.WebView>(Resource.Id.formWebview));
            var bridge = (FormJavascriptInterface)web.JavascriptInterfaces["FormJSInterface"];
            System.Threading.Tasks.Task.Run(() => bridge.GetInfo(" 1")).Wait();
            Assert.Contains("file:///android_asset/thanks.html", device.Run("wait"));
            System.Threading.Tasks.Task.Run(() => bridge.GetInfo("2")).Wait();
            Assert.DoesNotContain("InterstedFormActivity", device.Run("wait"));
            Assert.IsType<BookshelfActivity>(Host.TopActivity);
            device.SignOut();
        }
    }
}
