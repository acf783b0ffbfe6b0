using System.Linq;
using System.Text.Json.Nodes;
using Android.StandIn;
using lorvora.Droid.Portal.Activities;
using Xunit;
using ZalnoFen;

namespace lorvora.Droid.Tests.Jobs
{
    /// <summary>Start, sign-in, forgotten password, forced events and network state, driven on the device as a user would.</summary>
    [Collection("Device")]
    public class StartAndSignInTests
    {
        readonly DeviceFixture device;

        public StartAndSignInTests(DeviceFixture device)
        {
            this.device = device;
        }

        LmsServer.ServerState Server => device.Session.Server.State;

        [Fact]
        public void SignInWithSeveralTenantsOpensHomeForTheChosenTenant()
        {
            device.SignOut();
            device.Run("text edtUserName asha");
            device.Run("text edtPassword Asha@123");
            string choice = device.Run("click btnLogin");
            Assert.Contains("TextView Text1 \"Northwind Health\"", choice);
            Assert.Contains("TextView Text1 \"Riverside Clinic\"", choice);
            // The open tenant list takes the taps: the Login button below it is not reached.
            Assert.StartsWith("error: btnLogin is under the open dialog", device.Session.Run("click btnLogin"));

            string home = device.Run("item tenantListView 1");

            Assert.IsType<BookshelfActivity>(Host.TopActivity);
            Assert.Contains("TextView dashboard_username \"Welcome Asha\"", home);
            Assert.DoesNotContain("== dialog", home);
            Assert.Equal("t-riverside", App.TenantID);
            Assert.Contains("login 2001 in t-riverside", Server.LogLines);
            device.SignOut();
        }

        /// <summary>A further account signed in while one is signed in is linked to it (the login's link hand-off);
        /// the shelf opens with no progress left on the screen.</summary>
        [Fact]
        public void SigningInAFurtherAccountLinksIt()
        {
            device.Home();
            device.Open<Login>();
            device.Run("text edtUserName asha");
            device.Run("text edtPassword Asha@123");
            device.Run("click btnLogin");
            try
            {
                string home = device.Run("item tenantListView 1");

                Assert.IsType<BookshelfActivity>(Host.TopActivity);
                Assert.DoesNotContain("== dialog", home);
                Assert.Contains("linked users 1003 and 2001", Server.LogLines);
            }
            finally
            {
                lock (Server.Sync)
                {
                    Server.Links.Remove("1003");
                    Server.Links.Remove("2001");
                }
                device.SignOut();
                // The linked account stays signed in after the logout; it is signed out too, so the next sign-in is a first one.
                device.Session.OnMain(() => ZalnoFen.offline.DBService.GetDB().GetLoggedInAccounts().ForEach(account =>
                {
                    ZalnoFen.offline.DBService.GetDB().SetActiveAccount(account);
                    ZalnoFen.offline.DBService.GetDB().AddAccount(null);
                }));
            }
        }

        [Fact]
        public void TheSplashOpensHomeWhenSomeoneIsSignedIn()
        {
            device.Home();
            device.Open<SplashActivity>();
            Assert.IsType<BookshelfActivity>(Host.TopActivity);
            Assert.DoesNotContain(Host.Activities, a => a is SplashActivity && !a.IsFinishing);
        }

        /// <summary>The guest shelf's login button opens Login; signing in replaces the guest shelf with the signed-in one on
        /// the Dashboard tab.</summary>
        [Fact]
        public void AGuestSignsInFromTheShelf()
        {
            device.SignOut();
            var guest = device.Open<BookshelfActivity>();
            device.Run("click btnLogin");
            Assert.IsType<Login>(Host.TopActivity);
            device.Run("text edtUserName meera");
            device.Run("text edtPassword Meera@123");
            device.Run("click chk_personal_account");
            string home = device.Run("click btnLogin");

            Assert.Matches("BottomNavigationItemView dashboard \"[^\"]*\" \\[x\\]", home);
            Assert.Single(Host.Activities, a => !a.IsFinishing);
            Assert.NotSame(guest, Host.TopActivity);
            device.SignOut();
        }

        /// <summary>The code the server sends reaches the phone by SMS and fills the boxes; a wrong code typed over it is
        /// refused with the screen's message; the right one leads to the new password, which the server then holds.</summary>
        [Fact]
        public void ForgotPasswordResetsThePasswordWithTheSentCode()
        {
            device.SignOut();
            device.Run("click chk_personal_account");
            device.Run("click txt_forgot_password");
            device.Run("text edt_mobileNumber 9822222222");
            string otp = device.Run("click btn_continue");
            Assert.Contains("TextView profile_title \"Meera Iyer, verify your mobile number\"", otp);
            string code = Server.LastOtp("3001");
            Assert.Contains("EditText otpvalue1 \"" + code[0] + "\"", otp);
            Assert.Contains("EditText otpvalue6 \"" + code[5] + "\"", otp);
            // Back from reading the message, a code sent again fills the boxes.
            device.Run("background");
            device.Run("foreground");
            string resent = device.Run("click btn_resend_otp");
            code = Server.LastOtp("3001");
            Assert.Equal(code, string.Concat(System.Text.RegularExpressions.Regex.Matches(resent, "EditText otpvalue\\d \"(\\d)\"").Select(m => m.Groups[1].Value)));

            device.Run("text otpvalue6 " + (code[5] == '0' ? '1' : '0'));
            Assert.Contains("TextView response_error \"The OTP is incorrect.\"", device.Run("click btn_continue"));
            Assert.Contains("OTP check for user 3001: invalid", Server.LogLines);

            device.Run("text otpvalue6 " + code[5]);
            device.Run("click btn_continue");
            device.Run("text new_password Meera@456");
            device.Run("text confirm_password Meera@456");
            string done = device.Run("click btn_reset_password");

            Assert.Contains("Your password has been reset.", done);
            lock (Server.Sync)
            {
                Assert.Equal("Meera@456", (string)Server.User("3001")["password"]);
                Server.User("3001")["password"] = "Meera@123";
            }
            device.Run("button positive");
            Assert.IsType<Login>(Host.TopActivity);
            device.Run("click chk_personal_account");
        }

        /// <summary>Job 4: signing in with a number that is not confirmed opens the confirmation on the registered number;
        /// the code sent by SMS confirms it on the server and the shelf opens. Opened again for the confirmed number, the
        /// screen says so.</summary>
        [Fact]
        public void SigningInWithAnUnconfirmedNumberConfirmsItFirst()
        {
            device.SignOut();
            lock (Server.Sync)
            {
                Server.User("1003")["phoneVerified"] = false;
            }
            device.Run("text edtUserName ravi");
            device.Run("text edtPassword Ravi@123");
            Assert.Contains("TextView mobile_number \"919811111111\"", device.Run("click btnLogin"));
            Assert.IsType<MobileNumberVerificationActivity>(Host.TopActivity);
            string sent = device.Run("click continue_button");
            Assert.Contains("EditText OtpValue6 \"" + Server.LastOtp("1003")[5] + "\"", sent);
            // Back from reading the message, a code sent again still fills the boxes.
            device.Run("background");
            device.Run("foreground");
            string resent = device.Run("click otp_error_textView");
            Assert.Contains("EditText OtpValue6 \"" + Server.LastOtp("1003")[5] + "\"", resent);

            Assert.Contains("TextView dashboard_username \"Welcome Ravi\"", device.Run("click continue_button"));
            lock (Server.Sync)
            {
                Assert.True((bool)Server.User("1003")["phoneVerified"]);
            }

            var intent = new Android.Content.Intent(Host.TopActivity, typeof(MobileNumberVerificationActivity)).PutExtra("encrypteduserid", LmsServer.ServerState.EncodedUserId("1003"));
            device.Session.OnMain(() => Host.StartActivity(Host.TopActivity, intent, 1));
            string again = device.Session.Screen();
            Assert.DoesNotContain("app error", again);
            Assert.Contains("is already verified", again);
            // With no number to confirm, Continue sends no code and the screen stays.
            Assert.DoesNotContain("OtpValue1", device.Run("click continue_button"));
            Assert.IsType<MobileNumberVerificationActivity>(Host.TopActivity);
            device.Run("back");
        }

        /// <summary>With only the token expired, each of the sync's calls that meets it renews it with the refresh token
        /// and the user stays signed in. Once the server revokes the refresh token too, the next backend call (the sync
        /// on coming back to the foreground) opens the forced sign-in screen, which leads to Login, and the user signs in
        /// again.</summary>
        [Fact]
        public void AnExpiredTokenIsRenewedAndARevokedSessionAsksToSignInAgain()
        {
            device.Home();
            int Refreshes()
            {
                lock (Server.LogLines)
                {
                    return Server.LogLines.Count(l => l.StartsWith("token refreshed"));
                }
            }
            int refreshed = Refreshes();
            device.Run("lms expire");
            device.Run("background");
            device.Run("foreground");
            device.Run("wait 2000");
            Assert.IsType<BookshelfActivity>(Host.TopActivity);
            Assert.True(Refreshes() > refreshed);

            device.Run("lms revoke");
            device.Run("background");
            device.Run("foreground");
            string screen = device.Run("wait 2000");

            Assert.IsType<ForcedEventsActivity>(Host.TopActivity);
            Assert.Contains("EXPIRED_TOCKEN_EVENT", Host.TopActivity.Intent.GetStringExtra(Const.FORCED_EVENT));
            Assert.DoesNotContain("popupLaterButton", screen);
            device.Run("click logoutButton");
            Assert.IsType<Login>(Host.TopActivity);
            device.Run("text edtUserName ravi");
            device.Run("text edtPassword Ravi@123");
            Assert.Contains("TextView dashboard_username \"Welcome Ravi\"", device.Run("click btnLogin"));
        }

        /// <summary>The home screen asks the backend for the app's versions; an outdated build gets the update screen,
        /// whose button hands the store link to the Play Store.</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AnOutdatedBuildAsksForTheUpdate(bool mandatory)
        {
            device.Home();
            device.Run("lms update " + (mandatory ? "mandatory" : "optional"));
            try
            {
                device.Open<BookshelfActivity>();
                string screen = device.Run("wait 1000");

                Assert.IsType<ForcedEventsActivity>(Host.TopActivity);
                Assert.Equal(!mandatory, screen.Contains("popupLaterButton"));
                device.Run("click logoutButton");
                var store = Host.OutsideIntents.Last();
                Assert.Equal("com.android.vending", store.Package);
                Assert.EndsWith("details?id=" + App.PackageName, store.Data.ToString());
            }
            finally
            {
                lock (Server.Sync)
                {
                    Server.AppVersions.Remove(Server.AppVersions.Last());
                }
            }
        }

        [Fact]
        public void LosingAndRegainingTheNetworkShowsItsBanner()
        {
            device.Home();
            Assert.Contains("TextView tvMessage \"No internet\"", device.Run("network off"));
            Assert.Contains("TextView tvMessage \"Back online\"", device.Run("network on"));
        }

        /// <summary>A download measures the device's link: on a Poor one (8 kbit/s) the class change shows the
        /// slow-network banner on the details screen.</summary>
        [Fact]
        public void APoorLinkShowsTheSlowNetworkBanner()
        {
            try
            {
                device.SignIn(settle: "wait 500");
                device.Run("item assignments_recycler 1");
                device.Run("bandwidth 1000 1000");
                Assert.Contains("TextView tvMessage \"You seems to be having a slow network connection.\"", device.Run("click downloadStartLayout"));
                Assert.True(lorvora.Droid.BandwidthConnectivity.NetworkStatusMonitor.mConnectionClass == Com.Facebook.Network.Connectionclass.ConnectionQuality.Poor);
            }
            finally
            {
                device.Run("bandwidth 0 1000");
                device.Session.OnMain(() => CommonUtils.GetInstance().DeleteContent(Utils.StoragePath(Host.Application), ZalnoFen.offline.DBService.GetDB().GetProduct(511)));
            }
        }

        /// <summary>A course launch measures the bandwidth; the check image cannot be fetched here and nothing comes over
        /// the link, so with no class change reported the fifth failed try shows the slow-network banner.</summary>
        [Fact]
        public void AFailedBandwidthMeasurementShowsTheSlowNetworkBanner()
        {
            JsonObject kept;
            lock (Server.Sync)
            {
                kept = Server.Assignments.First(a => (int)a["id"] == 8001).DeepClone().AsObject();
            }
            try
            {
                device.SignOut();
                device.Run("text edtUserName asha");
                device.Run("text edtPassword Asha@123");
                device.Run("click btnLogin");
                device.Run("item tenantListView 0");
                device.Run("item card_tabs_recycler 1");
                device.Run("item assignments_recycler 0");
                device.Run("bandwidth 0 1000");
                Assert.Contains("TextView tvMessage \"You seems to be having a slow network connection.\"", device.Run("click StatusButton"));
            }
            finally
            {
                lock (Server.Sync)
                {
                    Server.Assignments[Server.Assignments.ToList().FindIndex(a => (int)a["id"] == 8001)] = kept;
                    Server.ScoData.Remove(8001);
                }
            }
        }
    }
}
