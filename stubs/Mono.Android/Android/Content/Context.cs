// Stand-in (Mono.Android): Android.Content.Context, answered by the stand-in device (Android.StandIn.Host).
using System;
using System.IO;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.StandIn;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string InputMethodService = "input_method";
        public const string ConnectivityService = "connectivity";
        public const string NotificationService = "notification";
        public const string DownloadService = "download";
        public const string ClipboardService = "clipboard";
        public const string WindowService = "window";

        protected Context()
        {
        }

        protected Context(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public virtual Resources Resources => Resources.Instance;

        public virtual Context ApplicationContext => Host.EnsureApplication();

        public virtual string PackageName => Host.PackageName;

        public virtual AssetManager Assets => Resources.Assets;

        public virtual PackageManager PackageManager => new PackageManager();

        public virtual ApplicationInfo ApplicationInfo => new ApplicationInfo();

        public virtual Java.IO.File FilesDir => Folder("files");

        public virtual Java.IO.File CacheDir => Folder("cache");

        public Java.IO.File GetExternalFilesDir(string type)
        {
            return Folder(type == null ? "external" : Path.Combine("external", type));
        }

        static Java.IO.File Folder(string name)
        {
            string path = Path.Combine(Host.DataDir, name);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public Drawable GetDrawable(int id)
        {
            return Resources.GetDrawable(id);
        }

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public string GetString(int resId, params Java.Lang.Object[] formatArgs)
        {
            return Resources.GetString(resId, formatArgs);
        }

        /// <summary>Starts the activity; called from another thread, the start runs on the main queue, as Android hands it to the main thread.</summary>
        public virtual void StartActivity(Intent intent)
        {
            MainQueue.RunOrPost(() => Host.StartActivity(this, intent));
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }

        public virtual void StartService(Intent service)
        {
            Host.StartService(this, service);
        }

        public virtual void StartForegroundService(Intent service)
        {
            // Acts like StartService in this stub, while Android also expects the service to call
            // StartForeground soon after and treats it as an error if it doesn't.
            Host.StartService(this, service);
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LayoutInflaterService:
                    return new Android.Views.LayoutInflater(this);
                case InputMethodService:
                    return new Android.Views.InputMethods.InputMethodManager();
                case ConnectivityService:
                    return new Android.Net.ConnectivityManager();
                case NotificationService:
                    return Android.App.NotificationManager.Instance;
                case DownloadService:
                    return new Android.App.DownloadManager();
                case ClipboardService:
                    return ClipboardManager.Instance;
                case WindowService:
                    return new Android.Views.WindowManager();
                default:
                    return null;
            }
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            // Builds a new object on each call and ignores the mode in this stub, where Android
            // hands back one shared instance per name.
            return new SharedPreferences(name);
        }

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            Host.Register(receiver, filter, false);
            // Always null in this stub, where Android returns the current sticky broadcast that
            // matches the filter, if there is one.
            return null;
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            Host.Unregister(receiver, false);
        }

        public virtual void SendBroadcast(Intent intent)
        {
            Host.Broadcast(intent, false);
        }
    }
}
