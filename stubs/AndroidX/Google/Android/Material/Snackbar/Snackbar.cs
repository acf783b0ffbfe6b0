// Stand-in (AndroidX, Material): Google.Android.Material.Snackbar.Snackbar, a window with its text and action on the stand-in device's screen.
using System;
using System.Linq;
using Android.Content;
using Android.StandIn;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.Snackbar
{
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthIndefinite = -2;
        public const int LengthShort = -1;
        public const int LengthLong = 0;

        readonly string text;
        string actionText;
        Action<View> action;

        Snackbar(View anchor, string text)
        {
            this.text = text;
            View = new SnackbarLayout(anchor.Context);
        }

        public SnackbarLayout View { get; }

        public bool IsShown { get; private set; }

        /// <summary>
        /// Both overloads ignore the duration, so the snackbar stays until it is dismissed or
        /// replaced, whereas Material dismisses a short or long one by itself after its time.
        /// </summary>
        public static Snackbar Make(View view, string text, int duration)
        {
            return new Snackbar(view, text);
        }

        public static Snackbar Make(View view, int resId, int duration)
        {
            return new Snackbar(view, view.Context.Resources.GetString(resId));
        }

        public Snackbar SetAction(string text, Action<View> clickHandler)
        {
            actionText = text;
            action = clickHandler;
            return this;
        }

        public void Show()
        {
            if (IsShown)
            {
                return;
            }
            IsShown = true;
            // One snackbar at a time: a new one takes the place of the one shown.
            foreach (var shown in Host.Windows.Select(w => w.Owner).OfType<Snackbar>().ToList())
            {
                shown.Dismiss();
            }
            var window = new ScreenWindow("snackbar", this) { Message = text, Content = View };
            // An empty action text still gives a button here; Material hides the action when its
            // text is empty.
            if (action != null)
            {
                window.Buttons["action"] = (actionText, () =>
                {
                    action(View);
                    Dismiss();
                });
            }
            Host.AddWindow(window);
        }

        public void Dismiss()
        {
            IsShown = false;
            Host.RemoveWindow(this);
        }

        public class SnackbarLayout : LinearLayout
        {
            public SnackbarLayout(Context context)
                : base(context)
            {
            }

            public SnackbarLayout(Context context, IAttributeSet attrs)
                : base(context, attrs)
            {
            }
        }
    }
}
