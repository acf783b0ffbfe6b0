using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.StandIn;
using Android.Widget;
using AndroidX.LocalBroadcastManager.Content;
using lorvora.Droid.Interface;
using lorvora.Droid.Portal.Activities;
using lorvora.Droid.Receivers;
using lorvora.Droid.Theme.One.Fragments;
using lorvora.Droid.Theme.Two.Fragments;
using Xunit;
using ZalnoFen;
using ZalnoFen.Enumerations;

namespace lorvora.Droid.Tests
{
    /// <summary>The host behaviour the jobs rest on, through the app's own classes as it joins them.</summary>
    [Collection("Device")]
    public class HostTests
    {
        readonly DeviceFixture device;

        public HostTests(DeviceFixture device)
        {
            this.device = device;
        }

        /// <summary>Job 1: the splash waits for the guest token (for the free-course domain of the settings) and opens the
        /// shelf for a guest: Explore with the catalogue that token reads, the login button, no Downloads tab.</summary>
        [Fact]
        public void TheAppBootsThroughTheSplashToTheGuestShelf()
        {
            Assert.IsType<IPCApplication>(Host.Application);
            // The splash (NoHistory) is gone once it has sent the user on.
            Assert.Equal(new[] { "BookshelfActivity" }, device.BootActivities);
            Assert.Contains("Button btnLogin \"Login\"", device.BootScreen);
            Assert.Contains("BottomNavigationItemView explore \"Explore\" [x]", device.BootScreen);
            Assert.Contains("TextView txt_introduction_title \"Health and Wellness\"", device.BootScreen);
            Assert.DoesNotContain("BottomNavigationItemView downloads", device.BootScreen);
        }

        /// <summary>The empty fields are refused on the device; the wrong password is the server's answer, which
        /// comes back on the HTTP thread and reaches the screen through the main queue.</summary>
        [Theory]
        [InlineData("", "", "Please Enter Username/Password")]
        [InlineData("ravi", "wrong", "Invalid username or password.")]
        [InlineData("12345", "x", "The username 12345 is not registered. Please contact your administrator.")]
        public void LoginShowsTheMistake(string user, string password, string message)
        {
            var login = device.Open<Login>();
            device.Run("text edtUserName " + user);
            device.Run("text edtPassword " + password);
            string screen = device.Run("click btnLogin");
            Assert.Contains("TextView login_error \"" + message + "\"", screen);
            Assert.DoesNotContain("== dialog", screen);
            device.Run("back");
            Assert.NotSame(login, Host.TopActivity);
        }

        /// <summary>Home hosts the Dashboard fragment in its container; the fragment's layout includes the common
        /// error layout (found through the tree by the include's id) and its assignment list binds the card layout.</summary>
        [Fact]
        public void SignInOpensHomeWithItsFragmentIncludedLayoutAndBoundList()
        {
            var home = device.Home();
            string screen = device.Session.Screen();
            Assert.Contains("TextView dashboard_username \"Welcome Ravi\"", screen);
            Assert.Contains("RecyclerView assignments_recycler items=", screen);
            Assert.Contains("TextView title \"Code Pink Essentials\"", screen);
            device.Session.OnMain(() =>
            {
                Assert.IsType<Dashboard>(home.SupportFragmentManager.FindFragmentById(Resource.Id.container));
                var included = Assert.IsType<FrameLayout>(home.FindViewById(Resource.Id.errorLayout));
                Assert.NotNull(included.FindViewById<Button>(Resource.Id.refresh_button));
            });
        }

        [Fact]
        public void ATabReplacesTheFragmentInTheContainer()
        {
            var home = device.Home();
            string screen = device.Run("click explore");
            Assert.IsType<ExploreFragment>(device.Session.OnMain(() => home.SupportFragmentManager.FindFragmentById(Resource.Id.container)));
            Assert.Contains("ViewPager pagerExplore page=0/", screen);
            Assert.DoesNotContain("dashboard_username", screen);
        }

        /// <summary>A card opens the details screen for a result; back returns to home, which opens Downloads when
        /// the details screen reports that it deleted the download.</summary>
        [Theory]
        [InlineData(Result.Canceled, "dashboard")]
        [InlineData(Result.Ok, "downloads")]
        public void DetailsOpenedForAResultGoBackToHome(Result result, string tab)
        {
            var home = device.Home();
            device.Run("item assignments_recycler 0");
            var details = Assert.IsType<CourseDetailsActivity>(Host.TopActivity);
            Assert.Same(home, Host.Activities[Host.Activities.Count - 2]);
            device.Session.OnMain(() => details.SetResult(result));
            string screen = device.Run("back");
            Assert.Same(home, Host.TopActivity);
            Assert.Matches("BottomNavigationItemView " + tab + " \"[^\"]*\" \\[x\\]", screen);
        }

        [Fact]
        public void ASyncEventPublishedOnAWorkerReachesItsReceiverOnTheMainThread()
        {
            var heard = new Heard();
            var receiver = new SyncStatusReceiver(heard);
            var broadcasts = LocalBroadcastManager.GetInstance(Application.Context);
            device.Session.OnMain(() => broadcasts.RegisterReceiver(receiver, new IntentFilter("com.dorvanor.ipchealth.category_sync_broadcast")));
            Task.Run(() => App.PublishEvent.PublishSubscribedSyncEvents(APIResponseStatus.SUCCESS, ResponseType.CATEGORIES, 7)).Wait();
            Assert.Empty(heard.Events);
            device.Session.OnMain(() => broadcasts.UnregisterReceiver(receiver));
            Assert.Equal(("com.dorvanor.ipchealth.category_sync_broadcast", APIResponseStatus.SUCCESS, 7, "main"), heard.Events.Single());
        }

        sealed class Heard : ISyncBroadcastReceived
        {
            public List<(string, APIResponseStatus, int, string)> Events { get; } = new List<(string, APIResponseStatus, int, string)>();

            public void OnBroadcastReceived(string eventName, APIResponseStatus status, int count)
            {
                Events.Add((eventName, status, count, Thread.CurrentThread.Name));
            }
        }
    }
}
