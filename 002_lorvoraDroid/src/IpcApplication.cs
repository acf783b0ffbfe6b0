/*
 * Sets up process-wide state when the app process starts: it configures the default Realm database
 * with compaction and schema migration, then initialises Firebase, accounts, the version code, the
 * session id, logging and a connectivity receiver. Opening the Realm right after setting the
 * configuration runs compaction and migration before any database service reads data. The class
 * also registers itself for activity lifecycle callbacks and counts started activities, so that a
 * return to the foreground after launch starts a sync. Outside production it requests a token
 * through a SplashViewModel, and Callback broadcasts the result locally.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using System;
using Android.Webkit;
using Android.Net;
using Firebase;
using Realms;
using AndroidX.Core.Content.PM;
using ZalnoFen;
using ZalnoFen.offline;
using lorvora.Droid.Helpers;
using lorvora.Droid.BandwidthConnectivity;
using lorvora.Droid.Receivers;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.ViewModel;
using ZalnoFen.Commands;
using AndroidX.LocalBroadcastManager.Content;
using Android.Content.PM;
using lorvora.Droid.Controllers;

namespace lorvora.Droid
{
    [Application]
    public class IPCApplication : Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// Set by Callback and returned by GetTockenStatus; it keeps its default value until the
        /// token request answers.
        /// </summary>
        APIResponseStatus _tokenResponse;
        /// <summary>
        /// Started minus stopped activities; zero means nothing is visible.
        /// </summary>
        private int _visibleActivities;
        /// <summary>
        /// True from OnCreate until the first OnActivityStarted, so the first launch does not start
        /// a sync.
        /// </summary>
        private bool _applaunch;
        // Constructor has to be written like this
        public IPCApplication(IntPtr handle, JniHandleOwnership transer)
           : base(handle, transer)
        {

        }
        public override void OnCreate()
        {
            base.OnCreate();

            CommonUtils.GetInstance().setEnviromentValues();
            // WebView debugging is on for every configuration except Production.
            WebView.SetWebContentsDebuggingEnabled(App.WebkitDebugConfig != WebkitConfig.Production);
            _applaunch = true;
            AnalyticsManager.GetInstance().SetContext(ApplicationContext);
            RegisterActivityLifecycleCallbacks(this);
            RealmConfiguration config = new RealmConfiguration();
            config.ShouldCompactOnLaunch = realmCompactOnLaunchCallback;
            config.SchemaVersion = App.APP_SCHEMA_VERSION;

            // Runs when the stored schema is older than SchemaVersion, for example from 20: it
            // clears SyncTime, Banner, AppUpdateStatus, Assignment and Product and sets the
            // multi-user flag, but keeps the other data.
            config.MigrationCallback = (migration, oldSchemaVersion) =>
            {
                migration.NewRealm.RemoveAll<SyncTime>();
                migration.NewRealm.RemoveAll<Banner>();
                migration.NewRealm.RemoveAll<AppUpdateStatus>();
                if (oldSchemaVersion < 14)
                {
                    // Schemas before 14 lose all stored objects.
                    migration.NewRealm.RemoveAll();
                }
                if (oldSchemaVersion < 28)
                {
                    migration.NewRealm.RemoveAll<Assignment>();
                    migration.NewRealm.RemoveAll<Product>();
                }
                if (oldSchemaVersion < 30) {
                    // Only sets a flag; the migration itself runs further down, after
                    // InitAccounts.
                    App.MultipleuserAccountMigrationNeeded = true;
                }
            };

            RealmConfiguration.DefaultConfiguration = config;
            // Opening the default Realm here applies compaction and migration now, before
            // DBService and CommonUtils use the data.
            Realms.Realm.GetInstance();
            FirebaseApp.InitializeApp(this);

            DBService.GetDB().InitAccounts();

            if (App.MultipleuserAccountMigrationNeeded) {
                CommonUtils.GetInstance().MultipleuserAccountMigration();
            }

            // The long version code from PackageInfoCompat is cast down to int.
            CommonUtils.GetInstance().SetVersionCode((int)PackageInfoCompat.GetLongVersionCode(PackageManager.GetPackageInfo(PackageName, 0)));

            if (ZalnoFen.App.Environment != AppEnvironment.PRODUCTION)
            {
                FetchTocken();
            }

            GetSesssionId(this);
            var ifilter = new IntentFilter(ConnectivityManager.ConnectivityAction);
            ConnectivityChangeReceiver ch = new ConnectivityChangeReceiver();
            NetworkStatusMonitor.GetNetworkStatus().AddNetworkEventListner(ch);
            // The same receiver is registered for connectivity broadcasts and also added as a
            // listener on NetworkStatusMonitor.
            RegisterReceiver(ch, ifilter);
            App.PackageName = ApplicationContext.PackageName;
            App.StoragePath = Utils.StoragePath(this);
            App.Logger = new lorvora.Droid.Helpers.Logger();

            // Logging is switched on or off from the flag stored in the database.
            if (ZalnoFen.offline.DBService.GetDB().GetLogStatus())
            {
                App.LoggerEnabled = true;
            }
            else
            {
                App.LoggerEnabled = false;
            }
            App.PublishEvent = new PublishSyncEvents(ApplicationContext);
        }

        private bool realmCompactOnLaunchCallback(ulong totalBytes, ulong bytesUsed)
        {
            //400 MB
            var compactionLimitSize = 400000000ul;

            // Compacts only when more than 400,000,000 bytes are used; 450,000,000 returns true,
            // while 300,000,000 returns false whatever totalBytes is.
            if (compactionLimitSize < bytesUsed)
            {
                //True if Realm should be compacted before being returned to the user.
                return true;
            }
            else
            {
                return false;
            }
        }
        
        
        public override void OnTerminate()
        {
            base.OnTerminate();
            
            // Balances the RegisterActivityLifecycleCallbacks call made in OnCreate.
            UnregisterActivityLifecycleCallbacks(this);
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivityResumed(Activity activity)
        {
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
            // Syncs when the count goes from 0 to 1 after launch: launch start gives no sync and
            // count 1; stop gives 0; the next start syncs.
            if (_visibleActivities == 0 && !_applaunch)
            {
               // App in Foreground
                CommonUtils.GetInstance().InitiateSync();     
            }
            _applaunch = false;
            _visibleActivities++;
        }

        public void OnActivityStopped(Activity activity)
        {
            _visibleActivities--;
        }

        void FetchTocken()
        {
            // Stays IN_PROGRESS until Callback marks it SUCCESS.
            App.TokenFetch = SyncStatus.IN_PROGRESS;
            SplashViewModel vm = new SplashViewModel();
            NavigationCommand cmd = new NavigationCommand() { uuid = Utils.GetUUID(this), callbackListener = Callback,IsDomainCall = false,IsConnected = Utils.Isconnected()};
            vm.Execute(cmd);
        }
        void Callback(APIResponseStatus status, string data)
        {
                // Marked SUCCESS whatever status the request returned; the status itself goes out
                // in the broadcast.
                App.TokenFetch = SyncStatus.SUCCESS;
                _tokenResponse = status;
                Intent intent = new Intent("com.dorvanor.ipchealth.token_event");
                intent.PutExtra("status", status.ToString());
                LocalBroadcastManager.GetInstance(this).SendBroadcast(new Intent(intent));

        }
        public APIResponseStatus GetTockenStatus()
        {
            return _tokenResponse;
        }
        public void GetSesssionId(Context context) {
            // A fresh UUID-based session id is taken at each process start.
            App.SessionId = Utils.GetUUID(context);
        }
    }
}
