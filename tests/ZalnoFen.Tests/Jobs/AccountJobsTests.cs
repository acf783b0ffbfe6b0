/*
 * Runs account flows end to end through the view models against the fixture's server. Results come
 * back through Call.Wait, and server-side effects are read from the fixture's State under its Sync
 * lock. Each test first clears the local session and store, or signs in through the fixture. After
 * a successful sign-in, tests wait for the background tenant search and institution details before
 * asserting.
 */
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.offline;
using ZalnoFen.ViewModel;

namespace ZalnoFen.Tests.Jobs
{
    /// <summary>
    /// Sign in, tenant choice, OTP flows, profile, linked accounts, logout and the startup token,
    /// through the view models the screens call.
    /// </summary>
    [Collection("Backend")]
    public class AccountJobsTests
    {
        private readonly BackendFixture _backend;

        /// <summary>
        /// xUnit builds a new instance for each test, so Quiesce runs before every test here and
        /// earlier background work cannot spill in.
        /// </summary>
        public AccountJobsTests(BackendFixture backend)
        {
            _backend = backend;
            _backend.Quiesce();
        }

        /// <summary>
        /// Clears only the device side: login flag, token, user id and the Realm store. The
        /// server's users, tokens and OTPs stay as they are.
        /// </summary>
        private static void SignOutLocally()
        {
            App.isLoggedIn = false;
            App.tocken = "";
            App.UserId = "";
            DBService.GetDB().ClearRealmDB();
        }

        /// <summary>
        /// Takes the count of tenant searches logged so far as a baseline. On a real sign-in it
        /// waits until the count passes the baseline plus one when no tenant was given, or the
        /// baseline itself when one was. With a baseline of 4 and no tenant, it waits for a count
        /// above 5. A MultipleTenantExist reply or an error skips the wait.
        /// </summary>
        private (APIResponseStatus Status, string Data) Login(string userName, string password, string tenantId = null)
        {
            int searches = _backend.Events.Count("log account/v1/searchTenants");
            var result = Call.Wait(done => new LoginViewModel().Execute(new LoginCommand { username = userName, password = password, tenantId = tenantId, callbackListener = done }));
            if (result.Status == APIResponseStatus.SUCCESS && result.Data != "MultipleTenantExist")
            {
                _backend.WaitForLoginTasks(searches + (tenantId == null ? 1 : 0));
            }
            return result;
        }

        [Fact]
        public void SignInStoresTheSessionAndTheActiveAccount()
        {
            SignOutLocally();
            var result = Login("admin.nw", "Admin@123");

            Call.Ok(result);
            Assert.True(App.isLoggedIn);
            Assert.Equal("Vikram", App.UserName);
            Assert.Equal("1002", App.UserId);
            Assert.True(App.IsAdmin);
            Account account = DBService.GetDB().GetActiveAccount();
            Assert.Equal("t-northwind", account.TenantId);
            // The token in App and the one stored on the active account must be the same string.
            Assert.Equal(App.tocken, account.Tocken.JwtTocken);
        }

        [Fact]
        public void SignInWithAWrongPasswordShowsTheServersMessage()
        {
            SignOutLocally();
            var result = Login("admin.nw", "wrong");

            Assert.Equal(APIResponseStatus.ERROR, result.Status);
            Assert.Equal("Invalid username or password.", result.Data);
            Assert.False(App.isLoggedIn);
        }

        [Fact]
        public void TenantSearchAsksForAChoiceWhenTheUserHasSeveral()
        {
            SignOutLocally();
            var result = Login("asha", "Asha@123");

            Call.Ok(result);
            Assert.Equal("MultipleTenantExist", result.Data);
            // A user with accounts in two tenants gets MultipleTenantExist, with both tenants
            // saved for the choice, and stays signed out.
            Assert.Equal(new[] { "t-northwind", "t-riverside" }, DBService.GetDB().FetchAllTenants().Select(t => t.TenantId).OrderBy(t => t));
            Assert.False(App.isLoggedIn);
        }

        [Fact]
        public async Task ForgotPasswordByOtpSetsANewPassword()
        {
            SignOutLocally();
            // The two callbacks have different shapes, so each is packed into a string array. The
            // OTP-verify one carries the status, the encoded user id and the tenant.
            var verified = Call.Wait<string[]>(done => new VerifyUserViewModel().Execute(new VerifyUserCommand
            {
                phonenumber = "919811111111",
                type = "registration",
                forgotPassword = true,
                callbackListener = (s, d) => done(new[] { s.ToString(), d }),
                callbackListenerverifyOTP = (s, userId, name, sender, phone, tenant) => done(new[] { s.ToString(), userId, tenant })
            }));
            Assert.Equal(new[] { "SUCCESS", LmsServer.ServerState.EncodedUserId("1003"), "t-northwind" }, verified);

            var otp = Call.Wait(done => new GenerateOTPViewModel().Execute(new GenerateOtpCommand { type = "registration", userid = "1003", tenantId = "t-northwind", callbackListener = done }));
            Assert.Equal((APIResponseStatus.SUCCESS, LmsServer.ServerState.EncodedUserId("1003")), otp);
            // The issued code is read from the server's state, not from any reply.
            string code = _backend.State.LastOtp("1003");

            var check = Call.Wait(done => new VerifyOTPViewModel().Execute(new OtpVerifyCommand { otp = code, userid = 1003, tenantId = "t-northwind", callbackListener = done }));
            Assert.Equal((APIResponseStatus.SUCCESS, "true"), check);

            // The reset goes straight to CloudService with the OTP and new password as JSON.
            // Signing in with the new password afterwards proves the change took effect.
            var reset = await CloudService.GetCloud().CreatePasswordAsync(new JObject { ["otp"] = code, ["password"] = "Ravi@456" }.ToString(), "1003");
            Assert.Equal("data", reset.status);
            Assert.Equal(APIResponseStatus.SUCCESS, Login("ravi", "Ravi@456").Status);
        }

        [Fact]
        public void AWrongOtpIsRefused()
        {
            SignOutLocally();
            Call.Wait(done => new GenerateOTPViewModel().Execute(new GenerateOtpCommand { type = "registration", userid = "3001", tenantId = "t-learnhub", callbackListener = done }));
            // Picks a six-digit code that is sure to differ from the one issued.
            string wrong = _backend.State.LastOtp("3001") == "111111" ? "222222" : "111111";

            var check = Call.Wait(done => new VerifyOTPViewModel().Execute(new OtpVerifyCommand { otp = wrong, userid = 3001, tenantId = "t-learnhub", callbackListener = done }));

            Assert.Equal("false", check.Data);
        }

        [Fact]
        public void ConfirmingTheMobileNumberMarksItVerified()
        {
            _backend.SignIn("ravi", "t-northwind");
            var otp = Call.Wait(done => new GenerateOTPViewModel().Execute(new GenerateOtpCommand { type = "verification", userid = App.UserId, callbackListener = done }));
            Call.Ok(otp);

            // A verification-type OTP is checked without a tenant id, relying on the signed-in
            // session.
            var check = Call.Wait(done => new VerifyOTPViewModel().Execute(new OtpVerifyCommand { otp = _backend.State.LastOtp("1003"), userid = 1003, type = "verification", callbackListener = done }));

            Assert.Equal((APIResponseStatus.SUCCESS, "true"), check);
            lock (_backend.State.Sync)
            {
                Assert.True((bool)_backend.State.User("1003")["phoneVerified"]);
            }
        }

        [Fact]
        public void LogoutLeavesAPublicTokenAndNoUser()
        {
            _backend.SignIn("admin.nw", "t-northwind");
            // Logout must clear the token and user but leave a public token, and the active
            // account keeps a null Tocken.
            var result = Call.Wait(done => new LogOutViewModel().Execute(new NavigationCommand { callbackListener = done }));

            Call.Ok(result);
            Assert.False(App.isLoggedIn);
            Assert.Equal("", App.tocken);
            Assert.False(string.IsNullOrEmpty(App.PublicTocken));
            Assert.Null(DBService.GetDB().GetActiveAccount().Tocken);
        }

        [Fact]
        public void ProfileUpdateChangesTheNameOnServerAndDevice()
        {
            _backend.SignIn("asha", "t-riverside");
            // The new first name must reach both the stored account token and the server's user
            // record.
            var result = Call.Wait(done => new UpdateUserInfoViewModel().Execute(new UpdateUserInfoCommand { firstname = "Asha M", lastname = "Rao", userid = "2001", callbackListener = done }));

            Call.Ok(result);
            Assert.Equal("Asha M", DBService.GetDB().GetActiveAccount().Tocken.FirstName);
            lock (_backend.State.Sync)
            {
                Assert.Equal("Asha M", (string)_backend.State.User("2001")["firstName"]);
            }
        }

        [Fact]
        public void LinkingASecondAccountAndUnlinkingIt()
        {
            _backend.SignIn("asha", "t-northwind");
            int searches = _backend.Events.Count("log account/v1/searchTenants");
            // Signing into a second tenant while signed in reports through
            // callbackListenerToLinkUser, with the primary and linked ids and the new account's
            // token. That token then authorises the link and unlink calls.
            var second = Call.Wait<object[]>(done => new LoginViewModel().Execute(new LoginCommand
            {
                username = "asha",
                password = "Asha@123",
                tenantId = "t-riverside",
                callbackListener = (s, d) => done(new object[] { s, d }),
                callbackListenerToLinkUser = (s, d, primary, linked, tocken) => done(new object[] { s, primary, linked, tocken })
            }));
            Assert.Equal(new object[] { APIResponseStatus.SUCCESS, "1001", "2001" }, second.Take(3));
            // Passing false drops the institution-details condition, and with the baseline
            // unchanged a single new tenant search is enough.
            _backend.WaitForLoginTasks(searches, false);
            string linkedToken = ((Tocken)second[3]).JwtTocken;

            var link = Call.Wait(done => new LinkingViewModel().Execute(new LinkUserCommand(new LinkUserToken(linkedToken)) { primaryUserId = "1001", linkUserId = "2001", callbackListener = done }));
            Call.Ok(link);
            lock (_backend.State.Sync)
            {
                Assert.Contains("2001", _backend.State.Links["1001"]);
            }

            // Unlink sends the primary id 1001 as linkUserId along with the second account's
            // token; afterwards 2001 must be gone from 1001's links.
            var unlink = Call.Wait(done => new UnlinkingViewModel().Execute(new UnlinkUserCommand(new UnlinkLinkUserTokenCommand(linkedToken)) { linkUserId = "1001", unlinkAccountTocken = linkedToken, callbackListener = done }));
            Call.Ok(unlink);
            lock (_backend.State.Sync)
            {
                Assert.DoesNotContain("2001", _backend.State.Links["1001"]);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void StartupTokenBecomesThePublicToken(bool domainCall)
        {
            SignOutLocally();
            // Emptying PublicTocken first ensures the value checked below comes from this splash
            // call.
            App.PublicTocken = "";
            var result = Call.Wait(done => new SplashViewModel().Execute(new NavigationCommand { uuid = "device-42", IsDomainCall = domainCall, IsConnected = true, callbackListener = done }));

            Call.Ok(result);
            Assert.Equal(JObject.Parse(result.Data)["token"].ToString(), App.PublicTocken);
            // The token's issuer shows which tenant issued it: the domain call gets the domain's
            // tenant and the plain call the other. Only the domain call stores domain token info.
            Assert.Equal(domainCall ? "t-northwind" : "t-learnhub", (string)_backend.State.Tokens.Read(App.PublicTocken)["iss"]);
            if (domainCall)
            {
                Assert.NotNull(DBService.GetDB().GetDomainTockenInfo());
            }
        }

        [Fact]
        public void AnExpiredTokenIsRefreshedAndTheCallRetried()
        {
            _backend.SignIn("admin.nw", "t-northwind");
            string before = App.tocken;
            // With every server token expired, the home call must refresh the session and retry.
            // The new token then replaces the old one in both App and the stored account.
            _backend.State.Tokens.ExpireAll();

            var result = Call.Wait(done => new HomeViewModel().Execute(new HomeCommand { responseCallbackListener = done }));

            Call.Ok(result);
            Assert.NotEqual(before, App.tocken);
            Assert.Equal(App.tocken, DBService.GetDB().GetActiveAccount().Tocken.JwtTocken);
        }
    }
}
