// Stand-in (Mono.Android): Android.App.Activity; the stand-in device (Android.StandIn.Host) drives its lifecycle.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.StandIn;
using Android.Views;

namespace Android.App
{
    public class Activity : Context
    {
        int state;
        Window window;
        Menu optionsMenu;

        public Activity()
        {
        }

        protected Activity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public virtual Intent Intent { get; set; }

        public bool IsFinishing { get; private set; }

        public bool IsDestroyed { get; private set; }

        public Application Application => (Application)ApplicationContext;

        /// <summary>
        /// Returns the activity itself, whereas in Android this is the separate context that the
        /// activity wraps.
        /// </summary>
        public Context BaseContext => this;

        public virtual Window Window => window ?? (window = new Window(this));

        public virtual LayoutInflater LayoutInflater => new LayoutInflater(this);

        public virtual MenuInflater MenuInflater => new MenuInflater(this);

        internal int RequestCode { get; set; } = -1;

        internal object ResultTarget { get; set; }

        internal Result ResultCode { get; private set; } = Result.Canceled;

        internal Intent ResultData { get; private set; }

        internal bool NoHistory => GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true;

        /// <summary>The options menu, once the activity has been resumed.</summary>
        public IMenu OptionsMenu => optionsMenu;

        /// <summary>
        /// Each lifecycle base here is empty, and nothing checks that an override calls it; Android
        /// throws SuperNotCalledException when an override such as OnCreate skips the base call.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        public virtual void OnRestoreInstanceState(Bundle savedInstanceState, PersistableBundle persistentState)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public void SetContentView(int layoutResID)
        {
            var content = (ViewGroup)Window.DecorView;
            content.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, content, true);
        }

        public void SetContentView(View view)
        {
            var content = (ViewGroup)Window.DecorView;
            content.RemoveAllViews();
            content.AddView(view);
        }

        public View FindViewById(int id)
        {
            return Window.DecorView.FindViewById(id);
        }

        public T FindViewById<T>(int id)
            where T : View
        {
            return Window.DecorView.FindViewById<T>(id);
        }

        public void RunOnUiThread(Action action)
        {
            MainQueue.RunOrPost(action);
        }

        public void Finish()
        {
            if (IsFinishing)
            {
                return;
            }
            IsFinishing = true;
            MainQueue.Post(() => Host.FinishActivity(this));
        }

        public void SetResult(Result resultCode)
        {
            SetResult(resultCode, null);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Host.StartActivity(this, intent, requestCode);
        }

        public void StartActivityForResult(Type activityType, int requestCode)
        {
            StartActivityForResult(new Intent(this, activityType), requestCode);
        }

        public void StartIntentSenderForResult(IntentSender intent, int requestCode, Intent fillInIntent, ActivityFlags flagsMask, ActivityFlags flagsValues, int extraFlags)
        {
            // The fill-in intent and the flags are ignored, and only an activity target is
            // launched; Android merges the fill-in intent and sends any pending intent.
            var target = intent.Intent;
            if (target?.Target != null)
            {
                Host.StartActivity(this, target, requestCode);
            }
        }

        public void RequestPermissions(string[] permissions, int requestCode)
        {
            // Every permission is granted without a prompt; Android asks the user and may report
            // Denied.
            var granted = Array.ConvertAll(permissions, p => Permission.Granted);
            MainQueue.Post(() => OnRequestPermissionsResult(requestCode, permissions, granted));
        }

        /// <summary>
        /// Does nothing, whereas Android applies the enter and exit animations.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
        }

        public void InvalidateOptionsMenu()
        {
            if (optionsMenu != null)
            {
                optionsMenu.Clear();
                CreateMenu();
            }
        }

        internal void DeliverResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }

        void CreateMenu()
        {
            optionsMenu = optionsMenu ?? new Menu(this);
            // The return value is ignored, so false still keeps the menu; Android does not show
            // the menu when this returns false.
            OnCreateOptionsMenu(optionsMenu);
            OnStage(LifecycleStage.CreateMenu);
        }

        /// <summary>An options item chosen on the stand-in device: the activity first, then what it hosts.</summary>
        public virtual bool SelectMenuItem(IMenuItem item)
        {
            return OnOptionsItemSelected(item);
        }

        /// <summary>Tells a subclass of the stand-in (a fragment host) that the activity reached a stage.</summary>
        protected internal virtual void OnStage(LifecycleStage stage)
        {
        }

        internal void PerformCreate(Bundle savedInstanceState)
        {
            state = 1;
            Host.AddWindow(new ScreenWindow("activity", this) { Content = Window.DecorView, Title = Label });
            OnCreate(savedInstanceState);
            OnStage(LifecycleStage.Create);
            Callbacks(c => c.OnActivityCreated(this, savedInstanceState));
        }

        internal void PerformStart()
        {
            if (state != 1 || IsFinishing)
            {
                return;
            }
            state = 2;
            OnStart();
            OnStage(LifecycleStage.Start);
            Callbacks(c => c.OnActivityStarted(this));
        }

        internal void PerformRestart()
        {
            if (state != 1 || IsDestroyed)
            {
                return;
            }
            OnRestart();
            PerformStart();
        }

        internal void PerformResume()
        {
            if (state != 2 || IsFinishing)
            {
                return;
            }
            state = 3;
            OnResume();
            OnStage(LifecycleStage.Resume);
            Callbacks(c => c.OnActivityResumed(this));
            if (optionsMenu == null)
            {
                CreateMenu();
            }
        }

        internal void PerformPause()
        {
            if (state != 3)
            {
                return;
            }
            state = 2;
            OnStage(LifecycleStage.Pause);
            OnPause();
            Callbacks(c => c.OnActivityPaused(this));
        }

        internal void PerformStop()
        {
            PerformPause();
            if (state != 2)
            {
                return;
            }
            state = 1;
            OnStage(LifecycleStage.Stop);
            OnStop();
            Callbacks(c => c.OnActivityStopped(this));
        }

        internal void PerformDestroy()
        {
            PerformStop();
            if (IsDestroyed)
            {
                return;
            }
            state = 0;
            IsDestroyed = true;
            OnStage(LifecycleStage.Destroy);
            OnDestroy();
            Callbacks(c => c.OnActivityDestroyed(this));
            Host.RemoveWindow(this);
        }

        void Callbacks(Action<Application.IActivityLifecycleCallbacks> call)
        {
            foreach (var callback in new List<Application.IActivityLifecycleCallbacks>(Host.EnsureApplication().LifecycleCallbacks))
            {
                call(callback);
            }
        }

        internal string Label => ResourceTable.Resolve(GetType().GetCustomAttribute<ActivityAttribute>()?.Label);
    }
}
