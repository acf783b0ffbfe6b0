// Stand-in (Mono.Android): Android.App.Dialog; Show puts a window above the activity on the stand-in device's screen.
using System;
using Android.Content;
using Android.StandIn;
using Android.Views;

namespace Android.App
{
    /// <summary>
    /// Show adds a screen window holding the lazily created Window's decor view to the device host;
    /// Dismiss removes it and raises DismissEvent.
    /// </summary>
    public class Dialog : Java.Lang.Object
    {
        Window window;

        public Dialog(Context context)
        {
            Context = context;
        }

        /// <summary>
        /// The theme id is ignored here, whereas Android applies that theme.
        /// </summary>
        public Dialog(Context context, int themeResId)
            : this(context)
        {
        }

        public Context Context { get; }

        public Window Window => window ?? (window = new Window(Context));

        public bool IsShowing { get; private set; }

        public bool Cancelable { get; private set; } = true;

        internal event EventHandler DismissEvent;

        public void SetContentView(View view)
        {
            var content = (ViewGroup)Window.DecorView;
            content.RemoveAllViews();
            content.AddView(view);
        }

        public void SetContentView(int layoutResID)
        {
            var content = (ViewGroup)Window.DecorView;
            content.RemoveAllViews();
            new LayoutInflater(Context).Inflate(layoutResID, content, true);
        }

        public T FindViewById<T>(int id)
            where T : View
        {
            return Window.DecorView.FindViewById<T>(id);
        }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        public virtual void Show()
        {
            if (IsShowing)
            {
                return;
            }
            IsShowing = true;
            var screen = new ScreenWindow("dialog", this) { Content = Window.DecorView };
            Describe(screen);
            Host.AddWindow(screen);
        }

        /// <summary>Lets a subclass put its title, message and buttons on its screen window.</summary>
        internal virtual void Describe(ScreenWindow screen)
        {
        }

        public virtual void Dismiss()
        {
            if (!IsShowing)
            {
                return;
            }
            IsShowing = false;
            Host.RemoveWindow(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Cancels the dialog (the app's call always does; Back only when the dialog is cancelable).</summary>
        public void Cancel()
        {
            Dismiss();
        }
    }
}
