// Stand-in (Mono.Android): the state of the stand-in device for one process: application, activity stack, services,
// windows on the screen, broadcasts, preferences and the folder the device picked for the app's files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.StandIn
{
    /// <summary>What the stand-in OS keeps for the running app; the device drives it.</summary>
    public static class Host
    {
        static readonly List<(BroadcastReceiver receiver, IntentFilter filter, bool local)> receivers = new List<(BroadcastReceiver, IntentFilter, bool)>();
        static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        static string dataDir;

        public static Application Application { get; private set; }

        /// <summary>Activities from the bottom of the back stack to the top.</summary>
        public static List<Activity> Activities { get; } = new List<Activity>();

        /// <summary>Windows from the bottom up.</summary>
        public static List<ScreenWindow> Windows { get; } = new List<ScreenWindow>();

        public static Dictionary<string, Dictionary<string, object>> Preferences { get; } = new Dictionary<string, Dictionary<string, object>>();

        /// <summary>Intents started for other apps (share, view, a chooser), oldest first: no activity of the app takes them.</summary>
        public static List<Intent> OutsideIntents { get; } = new List<Intent>();

        static string packageName;
        static System.Xml.Linq.XElement manifest;

        /// <summary>The AndroidManifest.xml beside the app's Resources folder, or in Properties there (an empty one if there is none).</summary>
        internal static System.Xml.Linq.XElement Manifest
        {
            get
            {
                if (manifest == null)
                {
                    string app = Path.GetDirectoryName(ResourceTable.Folder.TrimEnd('/', '\\'));
                    string path = new[] { Path.Combine(app, "AndroidManifest.xml"), Path.Combine(app, "Properties", "AndroidManifest.xml") }.FirstOrDefault(File.Exists);
                    manifest = path != null ? System.Xml.Linq.XDocument.Load(path).Root : new System.Xml.Linq.XElement("manifest");
                }
                return manifest;
            }
        }

        /// <summary>The package the manifest names.</summary>
        public static string PackageName
        {
            get => packageName ?? (packageName = (string)Manifest.Attribute("package") ?? "lorvora.Droid");
            set => packageName = value;
        }

        /// <summary>Whether the network is connected (on Wi-Fi); the device may turn it off.</summary>
        public static bool NetworkConnected { get; set; } = true;

        static readonly object link = new object();
        static readonly System.Diagnostics.Stopwatch linkClock = System.Diagnostics.Stopwatch.StartNew();
        static double linkBytes, linkBytesPerMs;
        static long linkSince;

        /// <summary>The bytes received over the device's link since it started (what Android's TrafficStats counts): the
        /// link carries them at the speed the device last set, none before.</summary>
        public static long LinkBytesReceived
        {
            get
            {
                lock (link)
                {
                    return (long)(linkBytes + linkBytesPerMs * (linkClock.ElapsedMilliseconds - linkSince));
                }
            }
        }

        /// <summary>From now on the device's link carries <paramref name="bytes"/> in each <paramref name="ms"/> milliseconds.</summary>
        public static void SetLinkSpeed(long bytes, long ms)
        {
            lock (link)
            {
                long now = linkClock.ElapsedMilliseconds;
                linkBytes += linkBytesPerMs * (now - linkSince);
                linkSince = now;
                linkBytesPerMs = (double)bytes / ms;
            }
        }

        /// <summary>The folder under which FilesDir, CacheDir and the external files lie.</summary>
        public static string DataDir
        {
            get
            {
                if (dataDir == null)
                {
                    dataDir = Path.Combine(Path.GetTempPath(), "lorvora-device-" + Environment.ProcessId);
                    Directory.CreateDirectory(dataDir);
                }
                return dataDir;
            }
            set { dataDir = value; }
        }

        public static Activity TopActivity => Activities.LastOrDefault(a => !a.IsFinishing);

        /// <summary>Creates the app's Application through its (IntPtr, JniHandleOwnership) constructor and calls OnCreate.</summary>
        public static Application StartApplication(Type type)
        {
            if (MainQueue.MainThread == null)
            {
                MainQueue.Attach();
            }
            if (Application == null)
            {
                Application = (Application)Activator.CreateInstance(type, IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
                Application.OnCreate();
            }
            return Application;
        }

        internal static Application EnsureApplication()
        {
            if (Application == null)
            {
                Application = new Application();
            }
            return Application;
        }

        /// <summary>Starts the activity the intent names: created, given the intent, OnCreate, OnStart, OnResume; the one below pauses and stops.</summary>
        public static Activity StartActivity(Context from, Intent intent, int requestCode = -1, object resultTarget = null)
        {
            if (intent.Target == null)
            {
                OutsideIntents.Add(intent);
                return null;
            }
            var below = TopActivity;
            below?.PerformPause();
            var activity = (Activity)Activator.CreateInstance(intent.Target);
            activity.Intent = intent;
            activity.RequestCode = requestCode;
            activity.ResultTarget = requestCode >= 0 ? (resultTarget ?? from) : null;
            Activities.Add(activity);
            activity.PerformCreate(null);
            activity.PerformStart();
            activity.PerformResume();
            below?.PerformStop();
            if (below != null && below.NoHistory)
            {
                below.Finish();
            }
            if ((intent.Flags & ActivityFlags.ClearTask) != 0)
            {
                Activities.Where(a => a != activity).ToList().ForEach(a => a.Finish());
            }
            return activity;
        }

        /// <summary>Pops a finishing activity: destroyed, its result delivered, the one below resumed.</summary>
        internal static void FinishActivity(Activity activity)
        {
            bool wasTop = activity == Activities.LastOrDefault();
            if (wasTop)
            {
                activity.PerformPause();
            }
            Activities.Remove(activity);
            var below = Activities.LastOrDefault();
            if (wasTop && below != null)
            {
                below.PerformRestart();
            }
            if (activity.ResultTarget != null)
            {
                if (activity.ResultTarget is Activity target)
                {
                    target.DeliverResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
                }
                else if (activity.ResultTarget is IResultTarget other)
                {
                    other.DeliverResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
                }
            }
            if (wasTop && below != null)
            {
                below.PerformResume();
            }
            activity.PerformStop();
            activity.PerformDestroy();
        }

        /// <summary>Back: a dialog above the top activity is cancelled if it is cancelable (else it keeps the key); without one the top activity gets OnBackPressed.</summary>
        public static void Back()
        {
            var top = Windows.Skip(Math.Max(0, Windows.FindLastIndex(w => w.Owner == TopActivity))).LastOrDefault(w => w.Kind == "dialog");
            if (top != null && top.Owner is Dialog dialog)
            {
                if (dialog.Cancelable)
                {
                    dialog.Cancel();
                }
                return;
            }
            TopActivity?.OnBackPressed();
        }

        /// <summary>The app leaves the screen (true) or comes back (false): the top activity stops or starts.</summary>
        public static void SetBackground(bool background)
        {
            var top = TopActivity;
            if (top == null)
            {
                return;
            }
            if (background)
            {
                top.PerformPause();
                top.PerformStop();
            }
            else
            {
                top.PerformRestart();
                top.PerformResume();
            }
        }

        public static void StartService(Context from, Intent intent)
        {
            if (intent.Target == null)
            {
                return;
            }
            if (!services.TryGetValue(intent.Target, out var service))
            {
                service = (Service)Activator.CreateInstance(intent.Target);
                services[intent.Target] = service;
                service.OnCreate();
            }
            service.OnStartCommand(intent, 0, ++service.StartId);
        }

        internal static void StopService(Service service)
        {
            if (services.Remove(service.GetType()))
            {
                service.OnDestroy();
            }
        }

        internal static void Register(BroadcastReceiver receiver, IntentFilter filter, bool local)
        {
            receivers.Add((receiver, filter, local));
        }

        internal static void Unregister(BroadcastReceiver receiver, bool local)
        {
            receivers.RemoveAll(r => r.receiver == receiver && r.local == local);
        }

        /// <summary>Delivers on the main queue to each registered receiver whose filter names the intent's action; a global
        /// broadcast meant for the app (its package or a receiver class set) also reaches the receivers its manifest declares
        /// ([BroadcastReceiver] with [IntentFilter]), each a new instance, as Android does for explicit broadcasts.</summary>
        public static void Broadcast(Intent intent, bool local)
        {
            foreach (var entry in receivers.Where(r => r.local == local && r.filter.Matches(intent)).ToList())
            {
                MainQueue.Post(() => entry.receiver.OnReceive(EnsureApplication(), intent));
            }
            if (local || (intent.Package != PackageName && intent.Target == null))
            {
                return;
            }
            foreach (var type in ManifestReceivers(intent))
            {
                MainQueue.Post(() => ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(EnsureApplication(), intent));
            }
        }

        static IEnumerable<Type> ManifestReceivers(Intent intent)
        {
            if (intent.Target != null)
            {
                return typeof(BroadcastReceiver).IsAssignableFrom(intent.Target) ? new[] { intent.Target } : Array.Empty<Type>();
            }
            var app = Application?.GetType().Assembly;
            if (app == null)
            {
                return Array.Empty<Type>();
            }
            return app.GetTypes().Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && !t.IsAbstract
                && t.GetCustomAttributes(typeof(BroadcastReceiverAttribute), false).Length > 0
                && t.GetConstructor(Type.EmptyTypes) != null
                && t.GetCustomAttributes(typeof(IntentFilterAttribute), false).Cast<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)));
        }

        /// <summary>The network goes on or off: the connectivity broadcast is sent.</summary>
        public static void SetNetworkConnected(bool connected)
        {
            NetworkConnected = connected;
            Broadcast(new Intent(Android.Net.ConnectivityManager.ConnectivityAction), false);
        }

        public static void AddWindow(ScreenWindow window)
        {
            Windows.Add(window);
        }

        public static void RemoveWindow(object owner)
        {
            Windows.RemoveAll(w => w.Owner == owner);
        }
    }
}
