using System.Linq;
using System.Text.RegularExpressions;
using Android.StandIn;
using lorvora.Droid.Portal.Activities;
using lorvora.Droid.Portal.Fragments;
using lorvora.Droid.Portal.Fragments.Dashboard;
using Xunit;
using ZalnoFen;

namespace lorvora.Droid.Tests.Jobs
{
    /// <summary>
    /// Job 26: the staff reports, opened from the More tab's "My reports" row into the shelf's container under the
    /// "Report" tag that BookshelfActivity's Back handling looks for.
    /// </summary>
    [Collection("Device")]
    public class ReportsTests
    {
        readonly DeviceFixture device;

        public ReportsTests(DeviceFixture device)
        {
            this.device = device;
        }

        /// <summary>Signs out through the More tab when another user is signed in, then signs the user in.</summary>
        internal static BookshelfActivity SignIn(DeviceFixture device, string user, string password, string userId)
        {
            if (App.isLoggedIn && App.UserId != userId)
            {
                More(device);
                device.Run("click logout");
            }
            if (!App.isLoggedIn)
            {
                if (!(Host.TopActivity is Login))
                {
                    device.Open<Login>();
                }
                device.Run("text edtUserName " + user);
                device.Run("text edtPassword " + password);
                device.Run("click btnLogin");
            }
            device.Session.OnMain(() => Host.Activities.SkipWhile(a => !(a is BookshelfActivity)).Skip(1).ToList().ForEach(a => a.Finish()));
            return Assert.IsType<BookshelfActivity>(Host.TopActivity);
        }

        /// <summary>
        /// The More tab's fragment in the shelf's container, as BookshelfActivity's item handler puts it there (the
        /// shelf removes the More item from its bar, so no tap reaches it).
        /// </summary>
        internal static string More(DeviceFixture device)
        {
            var shelf = (BookshelfActivity)Host.TopActivity;
            device.Session.OnMain(() => shelf.SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, new Settings(), "More").AddToBackStack("More").Commit());
            return device.Session.Screen();
        }

        string OpenReports()
        {
            SignIn(device, "admin.nw", "Admin@123", "1002");
            More(device);
            device.Run("item settings_recycler 1");
            device.Run("click date");
            return device.Run("item list_view 0");
        }

        static string Tile(string name, int count)
        {
            return "TextView title \"" + name + "\"\\s+TextView value \"" + count + "\"";
        }

        [Fact]
        public void AnAdminSeesTheStatusTilesAndTheReportsBehindThem()
        {
            string screen = OpenReports();
            Assert.Contains("TextView date \"" + CommonUtils.GetInstance().SetDateFormat(0) + "\"", screen);
            Assert.Matches(Tile("TOTAL_ASSIGNMENTS", 9), screen);
            Assert.Matches(Tile("COMPLETED", 2), screen);
            Assert.Matches(Tile("INCOMPLETE", 7), screen);
            Assert.Contains("TextView reportHeading \"Analytics\"", screen);
            Assert.Matches(Tile("Courses", 6), screen);
            Assert.Matches(Tile("Students", 3), screen);

            // The COMPLETED tile filters the summary to completed courses; its Courses card lists them.
            screen = device.Run("item recyclerview_assignment_status 1");
            Assert.Matches(Tile("Courses", 2), screen);
            screen = device.Run("item recyclerView 0");
            Assert.Equal(2, Regex.Matches(screen, "Button studentinfoButton \"1 Completed\"").Count);

            // Students asks for the completed assignments (COMPLETE) grouped by learner.
            screen = device.Run("click students_btn");
            Assert.Contains("TextView studentRowLayout1 \"1001 Asha Rao\"", screen);
            Assert.Equal(2, Regex.Matches(screen, "TextView textViewCount \"1 Assignment\"").Count);
            // A learner's row opens on the status of each of the courses.
            screen = device.Run("click studentlayoutheader");
            Assert.Contains("Button studentinfoButton \"Completed\"", screen);

            screen = device.Run("back");
            Assert.Contains("TextView reportHeading \"Analytics\"", screen);
            Assert.Same(typeof(ReportParentFragment), device.Session.OnMain(() => ((BookshelfActivity)Host.TopActivity).SupportFragmentManager.FindFragmentByTag("Report")?.GetType()));
        }

        /// <summary>A preset range and a custom range from the date pickers change what the tiles count.</summary>
        [Fact]
        public void TheDateRangeChangesWhatIsAskedFor()
        {
            OpenReports();
            device.Run("click date");
            string screen = device.Run("item list_view 2");
            Assert.Contains("TextView date \"" + CommonUtils.GetInstance().SetDateFormat(2) + "\"", screen);
            Assert.Matches(Tile("TOTAL_ASSIGNMENTS", 10), screen);

            device.Run("click date");
            device.Run("click startDate");
            device.Run("button positive");
            device.Run("click endDate");
            device.Run("button positive");
            screen = device.Run("click Apply");
            string today = System.DateTime.Now.ToString("dd MMM yyyy");
            Assert.Contains("TextView date \"" + today + " - " + today + "\"", screen);
            Assert.Matches(Tile("TOTAL_ASSIGNMENTS", 9), screen);
        }

        [Fact]
        public void ACustomRangeWithoutDatesIsRefused()
        {
            OpenReports();
            device.Run("click date");
            string screen = device.Run("click Apply");
            Assert.Contains("Please select a start and end date.", screen);
            Assert.Contains("ListView list_view", screen);
            device.Run("click Cancel");
        }

        /// <summary>
        /// When the session can no longer be renewed the summary's request fails: the summary keeps its progress and
        /// the tiles give way to the empty view, instead of the summary reading the failure as a report.
        /// </summary>
        [Fact]
        public void AFailedRequestLeavesTheReportEmpty()
        {
            OpenReports();
            var state = device.Session.Server.State;
            lock (state.Sync)
            {
                state.Tokens.ExpireAll();
                state.RefreshTokens.Clear();
            }
            device.Run("click date");
            device.Run("item list_view 1");
            var shelf = Host.Activities.OfType<BookshelfActivity>().Single();
            device.Session.OnMain(() =>
            {
                var report = shelf.SupportFragmentManager.FindFragmentByTag("Report");
                Assert.Equal(Android.Views.ViewStates.Visible, report.View.FindViewById(Resource.Id.NoSearchresult).Visibility);
                Assert.Equal(Android.Views.ViewStates.Visible, report.View.FindViewById(Resource.Id.progress).Visibility);
            });
            // The expired session sends the user to sign in again.
            Assert.IsType<ForcedEventsActivity>(Host.TopActivity);
            device.Run("click logoutButton");
        }

        [Fact]
        public void ALearnerIsRefusedTheReports()
        {
            device.Home();
            More(device);
            string screen = device.Run("item settings_recycler 1");
            Assert.Contains("LinearLayout NoSearchresult", screen);
            Assert.Contains("An unexpected error occurred.", screen);
        }
    }
}
