using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Android.StandIn;
using lorvora.Droid.Portal.Activities;
using Realms;
using Xunit;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.offline;
using ZalnoFen.ViewModel;

namespace lorvora.Droid.Tests.Jobs
{
    /// <summary>
    /// Jobs 25, 27, 28 and 31: the More tab's profile and logout, the sync on return to the foreground, the pushed
    /// notification and the device's registration, and the support chat.
    /// </summary>
    [Collection("Device")]
    public class MoreTests
    {
        readonly DeviceFixture device;

        public MoreTests(DeviceFixture device)
        {
            this.device = device;
        }

        [Fact]
        public void MoreShowsTheProfileAndLogoutReturnsToLoginWithTheDataCleared()
        {
            device.Home();
            string screen = ReportsTests.More(device);
            Assert.Matches("TextView tv_user_firstCharacter \"R\"\\s+TextView tv_user_name \"Ravi\"\\s+TextView employee_code \"NW-1003\"\\s+"
                + "TextView department \"Pharmacy\"\\s+TextView org_role \"Pharmacist\"\\s+TextView system_role \"Learner\"", screen);

            screen = device.Run("click logout");
            Assert.IsType<Login>(Host.TopActivity);
            Assert.Contains("EditText edtUserName \"\"", screen);
            Assert.False(App.isLoggedIn);
            Assert.Equal(("", ""), (App.UserId, App.tocken));
            Assert.DoesNotContain(Realm.GetInstance().All<Account>().ToList(), a => a.Tocken != null && a.Tocken.IsLoggedIn);
        }

        /// <summary>A second user of a tenant whose account on the device is linked to the signed-in user is refused.</summary>
        [Fact]
        public void SigningInToATenantLinkedToAnotherUserIsRefused()
        {
            var home = device.Home();
            device.Open<Login>();
            device.Run("text edtUserName admin.nw");
            device.Run("text edtPassword Admin@123");
            string screen = device.Run("click btnLogin");
            Assert.Matches("TextView login_error \"[^\"]+ account already linked. Unlink that account to login with a different account\"", screen);
            Assert.Equal("1003", App.UserId);
            device.Run("back");
            Assert.Same(home, Host.TopActivity);
        }

        /// <summary>
        /// An assignment given while the app was away shows on the dashboard once it is back in front; the sync asks
        /// only for what changed since its last run, so one last changed before that is not fetched again.
        /// </summary>
        [Theory]
        [InlineData(0, true)]
        [InlineData(-1440, false)]
        public void ReturningToTheForegroundSyncsWhatChangedAndRefreshesTheDashboard(int changedMinutesAgo, bool shown)
        {
            device.Home();
            string synced = Settled();
            device.Run("background");
            // A name no other assignment has, so an earlier test's leftovers can't stand for it on the dashboard.
            Given(DateTimeOffset.UtcNow.AddMinutes(changedMinutesAgo), "Hand Hygiene Refresher", 8099);
            try
            {
                device.Run("foreground");
                Synced(synced);
                // A sync begun before the assignment was given may have set the time first: the foreground's own one stores it.
                for (int tries = 0; shown && tries < 50 && !Stored().Contains(8099); tries++)
                {
                    System.Threading.Thread.Sleep(100);
                }
                string screen = device.Run("wait 300");
                Assert.Equal(shown, screen.Contains("TextView title \"Hand Hygiene Refresher\""));
                Assert.Equal(shown, Stored().Contains(8099));
            }
            finally
            {
                Forget(8099);
            }
        }

        /// <summary>The assignments come 200 to a page: the sync reads the pages the first one announces.</summary>
        [Fact]
        public void TheSyncReadsEveryPage()
        {
            device.Home();
            string synced = Settled();
            var ids = Enumerable.Range(9000, 210).ToArray();
            Given(ids);
            try
            {
                device.Run("background");
                device.Run("foreground");
                Synced(synced);
                // The later pages may still be on their way when the first one's time is stored.
                for (int tries = 0; tries < 50 && ids.Except(Stored()).Any(); tries++)
                {
                    System.Threading.Thread.Sleep(100);
                }
                Assert.Empty(ids.Except(Stored()));
            }
            finally
            {
                Forget(ids);
            }
        }

        /// <summary>A sync cancelled while its first pages are on the way stores none of them.</summary>
        [Fact]
        public void ACancelledSyncStoresNothing()
        {
            device.Home();
            Given(8099);
            try
            {
                device.Session.OnMain(() =>
                {
                    var sync = new SyncViewModel();
                    sync.Execute();
                    sync.CancelSync();
                }, 1500);
                Assert.DoesNotContain(8099, Stored());
            }
            finally
            {
                Forget(8099);
            }
        }

        /// <summary>The messaging token issued at start is registered for the user who signs in; a push shows.</summary>
        [Fact]
        public void TheDeviceIsRegisteredAndAPushShowsANotification()
        {
            device.Home();
            var state = device.Session.Server.State;
            // The registration goes out on a worker after sign-in.
            for (int tries = 0; tries < 50 && !Registered(state); tries++)
            {
                System.Threading.Thread.Sleep(100);
            }
            Assert.True(Registered(state));
            string screen = device.Run("push Reminder Your course is due tomorrow");
            // Notifications that earlier jobs posted, such as a finished download, may be listed too.
            Assert.Contains("== notification \"Reminder\" \"Your course is due tomorrow\"", screen);
        }

        /// <summary>New assignments of Hand Hygiene Basics for ravi on the server, as an administrator gives them.</summary>
        void Given(params int[] ids)
        {
            Given(DateTimeOffset.UtcNow, "Hand Hygiene Basics", ids);
        }

        void Given(DateTimeOffset changed, string name, params int[] ids)
        {
            var state = device.Session.Server.State;
            lock (state.Sync)
            {
                var first = state.Assignments.OfType<JsonObject>().First(a => (string)a["userId"] == "1003");
                foreach (int id in ids)
                {
                    var given = first.DeepClone().AsObject();
                    given["id"] = id;
                    given["productId"] = 502;
                    given["productName"] = name;
                    given["productStatus"] = "NOT_ATTEMPTED";
                    given["readPercentage"] = "0";
                    given["updatedTime"] = changed.ToString("o");
                    state.Assignments.Add(given);
                }
            }
        }

        /// <summary>Takes the assignments off the server and, once the syncs under way have ended, the device, so the other
        /// tests see ravi's dashboard as it was.</summary>
        void Forget(params int[] ids)
        {
            var state = device.Session.Server.State;
            lock (state.Sync)
            {
                state.Assignments.OfType<JsonObject>().Where(a => ids.Contains((int)a["id"])).ToList().ForEach(a => state.Assignments.Remove(a));
            }
            // A sync still on its way stores nothing of them after this.
            Settled();
            device.Session.OnMain(() =>
            {
                var realm = Realm.GetInstance();
                realm.Write(() => realm.All<Assignment>().ToList().Where(a => ids.Contains(a.AssignmentNumber)).ToList().ForEach(a => realm.Remove(a)));
            });
        }

        /// <summary>
        /// Waits for the assignments' sync to have finished its last page at a time other than the one given (null:
        /// at any time), then a second, so that the next sync's time differs; gives the time.
        /// </summary>
        static string Synced(string before)
        {
            string time = null;
            for (int tries = 0; tries < 100; tries++)
            {
                time = DBService.GetDB().FetchSyncTime(ResponseType.USER_ASSIGNMENTS);
                if (time != null && time != before && Sync.USER_ASSIGNMENTS_SYNC_STATUS != SyncStatus.IN_PROGRESS)
                {
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
            System.Threading.Thread.Sleep(1000);
            return time;
        }

        /// <summary>
        /// A sign-in starts several syncs at once; one more round lets any that began before the first time was stored
        /// finish, so none of them asks for everything after a test gives its assignments (or stores them after it
        /// took them away). Gives the sync time after that round.
        /// </summary>
        string Settled()
        {
            device.Run("background");
            device.Run("foreground");
            return Synced(Synced(null));
        }

        static int[] Stored()
        {
            return Realm.GetInstance().All<Assignment>().ToList().Select(a => a.AssignmentNumber).ToArray();
        }

        static bool Registered(LmsServer.ServerState state)
        {
            lock (state.Sync)
            {
                return state.DeviceInstances.Values.Any(i => (string)i["userId"] == "1003");
            }
        }

        [Fact]
        public void EditingTheProfileRenamesTheUserOnTheServerAndTheCard()
        {
            device.Home();
            ReportsTests.More(device);
            var state = device.Session.Server.State;
            try
            {
                device.Run("item settings_recycler 5");
                device.Run("text edit_first_name");
                Assert.Contains("\"Please Enter First Name\"", device.Run("button positive"));
                Assert.Contains("EditText edit_first_name \"Ravi\"", device.Run("item settings_recycler 5"));
                device.Run("text edit_first_name Ravindra");
                string screen = device.Run("button positive");
                Assert.Contains("TextView tv_user_name \"Ravindra\"", screen);
                lock (state.Sync)
                {
                    Assert.Equal("Ravindra", (string)state.User("1003")["firstName"]);
                }
            }
            finally
            {
                lock (state.Sync)
                {
                    state.User("1003")["firstName"] = "Ravi";
                }
                device.SignOut();
            }
        }

        /// <summary>A client that has sent requests is pointed at the chosen environment's root and keeps the session's token.</summary>
        [Fact]
        public async Task ChoosingAnEnvironmentKeepsTheSessionTalkingToTheBackend()
        {
            device.Home();
            ReportsTests.More(device);
            var state = device.Session.Server.State;
            try
            {
                device.Run("item settings_recycler 6");
                string screen = device.Run("item tenantListView 2");
                Assert.Contains("TextView title \"Environment BETA\"", screen);
                Assert.Equal((AppEnvironment.BETA, WebkitConfig.development), (App.Environment, App.WebkitDebugConfig));
                int refreshed = Refreshes();
                var response = await ZalnoFen.Cloud.CloudService.GetCloud().GetHomePageAsync();
                Assert.Equal("data", response.status);
                Assert.Equal(refreshed, Refreshes());
            }
            finally
            {
                // The device's own environment.
                App.Environment = AppEnvironment.QA;
                CommonUtils.GetInstance().setEnviromentValues();
            }

            // The server adds log lines from its own threads under this lock.
            int Refreshes()
            {
                lock (state.LogLines)
                {
                    return state.LogLines.Count(l => l.StartsWith("token refreshed"));
                }
            }
        }

        [Fact]
        public void ChatOpensTheSupportScreenNamingTheUser()
        {
            device.Home();
            ReportsTests.More(device);
            string screen = device.Run("item settings_recycler 3");
            Assert.Contains("TextView \"Chat with support: Ravi\"", screen);
            device.Run("back");
        }
    }
}
