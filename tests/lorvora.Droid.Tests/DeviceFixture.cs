using System;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.StandIn;
using Device;
using lorvora.Droid.Portal.Activities;
using Xunit;
using ZalnoFen.Commands;
using ZalnoFen.ViewModel;

// The stand-in OS and the app's state are one per process: the tests run one at a time on one device.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace lorvora.Droid.Tests
{
    /// <summary>The app booted once on the stand-in device against the LMS stand-in, as `dotnet run --project stubs/Device` does.</summary>
    public class DeviceFixture : IDisposable
    {
        public DeviceFixture()
        {
            Session = Session.Start();
            BootScreen = Session.Screen();
            BootActivities = Host.Activities.Select(a => a.GetType().Name).ToArray();
        }

        public Session Session { get; }

        public string BootScreen { get; }

        public string[] BootActivities { get; }

        /// <summary>Runs a device command that must succeed; gives the screen after it.</summary>
        public string Run(string command)
        {
            string screen = Session.Run(command);
            Assert.False(screen.StartsWith("error:") || screen.Contains("app error:"), command + ": " + screen);
            return screen;
        }

        /// <summary>Starts an activity over the top one, as a tap that opens it would.</summary>
        public T Open<T>()
            where T : Activity
        {
            return (T)Session.OnMain(() => Host.StartActivity(Host.TopActivity, new Intent(Host.TopActivity, typeof(T))));
        }

        /// <summary>Signs out through the core as the settings screen does, if anyone is signed in; Login is on top.</summary>
        public void SignOut()
        {
            if (ZalnoFen.App.isLoggedIn)
            {
                using (var done = new ManualResetEventSlim())
                {
                    Session.OnMain(() => new LogOutViewModel().Execute(new NavigationCommand { callbackListener = (status, data) => done.Set() }));
                    Assert.True(done.Wait(10000), "sign-out did not end");
                }
            }
            if (!(Host.TopActivity is Login))
            {
                Open<Login>();
            }
        }

        /// <summary>
        /// Signed in afresh as asha in Northwind, or meera with the personal account; home on top, and the screen after
        /// the device command that lets it settle.
        /// </summary>
        public string SignIn(string user = "asha", string settle = "wait")
        {
            SignOut();
            if (user == "meera")
            {
                Run("click chk_personal_account");
            }
            Run("text edtUserName " + user);
            Run("text edtPassword " + char.ToUpper(user[0]) + user.Substring(1) + "@123");
            Run("click btnLogin");
            if (user == "asha")
            {
                Run("item tenantListView 0");
            }
            Assert.IsType<BookshelfActivity>(Host.TopActivity);
            return Run(settle);
        }

        /// <summary>Signed in as ravi (signing in only when he is not) with the home screen on top and its Home tab chosen.</summary>
        public BookshelfActivity Home()
        {
            if (ZalnoFen.App.isLoggedIn && ZalnoFen.App.UserId != "1003")
            {
                SignOut();
            }
            if (!ZalnoFen.App.isLoggedIn)
            {
                Open<Login>();
                Run("text edtUserName ravi");
                Run("text edtPassword Ravi@123");
                if (Run("click btnLogin").Contains("MobileNumberVerificationActivity"))
                {
                    // ravi's number is not confirmed: the code sent by SMS confirms it (job 4).
                    Run("click continue_button");
                    Run("click continue_button");
                }
            }
            Session.OnMain(() => Host.Activities.SkipWhile(a => !(a is BookshelfActivity)).Skip(1).ToList().ForEach(a => a.Finish()));
            Run("click dashboard");
            return Assert.IsType<BookshelfActivity>(Host.TopActivity);
        }

        public void Dispose()
        {
            Session.Dispose();
        }
    }

    [CollectionDefinition("Device")]
    public class DeviceCollection : ICollectionFixture<DeviceFixture>
    {
    }
}
