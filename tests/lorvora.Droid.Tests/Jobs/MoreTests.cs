using System;
using System.Linq;
using System.Text.Json.Nodes;
using Android.StandIn;
using lorvora.Droid.Portal.Activities;
using Realms;
using Xunit;
using ZalnoFen;
using ZalnoFen.Model;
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

        /// <summary>An assignment given while the app was away shows on the dashboard once it is back in front.</summary>
        [Fact]
        public void ReturningToTheForegroundSyncsAndRefreshesTheDashboard()
        {
            device.Home();
            device.Run("background");
            var state = device.Session.Server.State;
            lock (state.Sync)
            {
                Given(state);
            }
            try
            {
                string screen = device.Run("foreground");
                Assert.Contains("TextView title \"Hand Hygiene Basics\"", screen);
                Assert.Contains("TextView title \"In Progress(2)\"", screen);
                Assert.NotNull(Realm.GetInstance().All<Assignment>().ToList().SingleOrDefault(a => a.AssignmentNumber == 8099));
            }
            finally
            {
                lock (state.Sync)
                {
                    state.Assignments.Remove(state.Assignments.First(a => (int)a["id"] == 8099));
                }
                // The other tests see ravi's dashboard as it was.
                device.Session.OnMain(() =>
                {
                    var realm = Realm.GetInstance();
                    realm.Write(() => realm.All<Assignment>().ToList().Where(a => a.AssignmentNumber == 8099).ToList().ForEach(a => realm.Remove(a)));
                });
            }
        }

        /// <summary>A sync cancelled while its first pages are on the way stores none of them.</summary>
        [Fact]
        public void ACancelledSyncStoresNothing()
        {
            device.Home();
            var state = device.Session.Server.State;
            lock (state.Sync)
            {
                Given(state);
            }
            try
            {
                device.Session.OnMain(() =>
                {
                    var sync = new SyncViewModel();
                    sync.Execute();
                    sync.CancelSync();
                }, 1500);
                Assert.Null(Realm.GetInstance().All<Assignment>().ToList().SingleOrDefault(a => a.AssignmentNumber == 8099));
            }
            finally
            {
                lock (state.Sync)
                {
                    state.Assignments.Remove(state.Assignments.First(a => (int)a["id"] == 8099));
                }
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
            Assert.StartsWith("== notification \"Reminder\" \"Your course is due tomorrow\"", screen);
        }

        /// <summary>A new assignment for ravi on the server, as an administrator gives one.</summary>
        static void Given(LmsServer.ServerState state)
        {
            var given = state.Assignments.OfType<JsonObject>().First(a => (string)a["userId"] == "1003").DeepClone().AsObject();
            given["id"] = 8099;
            given["productId"] = 502;
            given["productName"] = "Hand Hygiene Basics";
            given["productStatus"] = "NOT_STARTED";
            given["readPercentage"] = "0";
            given["updatedTime"] = DateTimeOffset.UtcNow.ToString("o");
            state.Assignments.Add(given);
        }

        static bool Registered(LmsServer.ServerState state)
        {
            lock (state.Sync)
            {
                return state.DeviceInstances.Values.Any(i => (string)i["userId"] == "1003");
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
