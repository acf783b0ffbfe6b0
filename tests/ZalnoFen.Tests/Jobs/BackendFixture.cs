using System;
using System.Linq;
using LmsServer;
using Xunit;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.offline;
using ZalnoFen.ViewModel;

// App, CloudService and the Realm store are one per process: the jobs and the store tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalnoFen.Tests.Jobs
{
    /// <summary>
    /// Starts the LMS stand-in once on a free loopback port, points the backend setting at it and
    /// sets up App as the app's start does (the stand-in's domains for the startup tokens).
    /// </summary>
    public class BackendFixture : IDisposable
    {
        public BackendFixture()
        {
            Server = LmsServer.Server.Start("http://127.0.0.1:0");
            System.Environment.SetEnvironmentVariable(CommonUtils.BACKEND_URL_VARIABLE, Server.BaseUrl);
            // As the app's start does: backend root and the app's tenants from the settings.
            CommonUtils.GetInstance().setEnviromentValues();
            Assert.Equal(Server.BaseUrl, App.BackendUrl);
            App.DomainName = "northwind.lms.test";
            App.PublishEvent = Events;
            App.Logger = Events;
            App.LoggerEnabled = true;
            DBService.GetDB().InitAccounts();
        }

        public EventRecorder Events { get; } = new EventRecorder();

        public ServerHandle Server { get; }

        public ServerState State
        {
            get { return Server.State; }
        }

        /// <summary>
        /// Waits until the work that a step left running in the background (sync feeds, commits,
        /// refreshes) has gone quiet, so that it does not run into the next test.
        /// </summary>
        public void Quiesce()
        {
            Assert.True(Call.Until(() => DateTime.UtcNow - Events.LastEvent > TimeSpan.FromMilliseconds(200)), "background work did not end");
        }

        /// <summary>
        /// Signs the user in through LoginViewModel on a fresh device store, unless that user is
        /// the one signed in already. The password is the one the server holds now.
        /// </summary>
        public void SignIn(string userName, string tenantId)
        {
            string userId;
            string password;
            lock (State.Sync)
            {
                var user = State.UsersByLogin(userName).Find(u => (string)u["tenantId"] == tenantId);
                userId = (string)user["id"];
                password = (string)user["password"];
            }
            if (App.isLoggedIn && App.UserId == userId && App.TenantID == tenantId)
            {
                return;
            }
            App.isLoggedIn = false;
            DBService.GetDB().ClearRealmDB();
            int searches = Events.Count("log account/v1/searchTenants");
            var result = Call.Wait(done => new LoginViewModel().Execute(new LoginCommand { username = userName, password = password, tenantId = tenantId, callbackListener = done }));
            Assert.True(result.Status == APIResponseStatus.SUCCESS, result.Data);
            WaitForLoginTasks(searches);
        }

        /// <summary>
        /// A sign-in goes on in the background (the institution and the linked-account details);
        /// waits for both to be stored, so that they do not run into the next step.
        /// </summary>
        public void WaitForLoginTasks(int searchesBefore, bool institution = true)
        {
            Assert.True(Call.Until(() => Events.Count("log account/v1/searchTenants") > searchesBefore
                && (!institution || DBService.GetDB().GetInstitutionDetails().Count > 0)
                && DBService.GetDB().GetActiveAccount()?.InstitutionName != null), "sign-in tasks did not end");
            System.Threading.Thread.Sleep(50);
        }

        /// <summary>
        /// Runs the background sync as the app starts it and waits until the named feeds of
        /// <see cref="Sync"/> have ended; each must end in SUCCESS.
        /// </summary>
        public void RunSync(params string[] names)
        {
            Func<SyncStatus>[] feeds = names.Select(n => (Func<SyncStatus>)(() => (SyncStatus)typeof(Sync).GetField(n).GetValue(null))).ToArray();
            // The feeds' statuses stay from an earlier run; each feed sets its own when it ends.
            foreach (var name in names)
            {
                typeof(Sync).GetField(name).SetValue(null, SyncStatus.IN_PROGRESS);
            }
            new SyncViewModel().Execute();
            Assert.True(Call.Until(() => feeds.All(f => f() == SyncStatus.SUCCESS || f() == SyncStatus.FAILED)), "sync did not finish");
            Assert.All(names, n => Assert.Equal(n + " " + SyncStatus.SUCCESS, n + " " + (SyncStatus)typeof(Sync).GetField(n).GetValue(null)));
        }

        public static readonly string[] InstitutionFeeds =
        {
            "INSTITUTION_PRODUCTS_SYNC_STATUS", "SURVEY_ASSIGNMENTS_SYNC_STATUS", "PRODUCT_COLLECTION_SYNC_STATUS", "TRAINING_PLAN_SYNC_STATUS",
            "TRAINING_PLAN_PRODUCTS_SYNC_STATUS", "ENROLLED_ASSIGNMENTS_SYNC_STATUS", "CATEGORY_SYNC_STATUS", "USER_ASSIGNMENTS_SYNC_STATUS",
            "LIBRARY_SYNC_STATUS", "ALL_PRODUCTS_SYNC_STATUS", "ENROLMENTS_SYNC_STATUS"
        };

        /// <summary>Signs the user in and brings the device store up to date, as after the app's start.</summary>
        public void SignInAndSync(string userName, string tenantId)
        {
            SignIn(userName, tenantId);
            RunSync(InstitutionFeeds);
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    [CollectionDefinition("Backend")]
    public class BackendCollection : ICollectionFixture<BackendFixture>
    {
    }
}
