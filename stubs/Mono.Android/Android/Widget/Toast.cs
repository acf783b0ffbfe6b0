// Stand-in (Mono.Android): Android.Widget.Toast, a window with its text on the stand-in device's screen.
using Android.Content;
using Android.StandIn;

namespace Android.Widget
{
    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            // Ignores duration; Android uses it for how long the toast shows.
            return new Toast(text);
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            return new Toast(context.Resources.GetString(resId));
        }

        public void Show()
        {
            MainQueue.RunOrPost(() => Host.AddWindow(new ScreenWindow("toast", this) { Message = text }));
        }
    }
}
