// Stand-in (Mono.Android): Android.Views.Window, holding the content view of an activity or dialog.
using Android.Content;
using Android.Widget;

namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        public Window(Context context)
        {
            var content = new FrameLayout(context);
            content.Id = Android.Resource.Id.content;
            // Unlike Android, the decor view is the content frame itself.
            DecorView = content;
        }

        public View DecorView { get; }

        public void AddFlags(WindowManagerFlags flags)
        {
        }

        public void SetSoftInputMode(SoftInput mode)
        {
        }

        public void SetWindowAnimations(int resId)
        {
        }

        public void SetLayout(int width, int height)
        {
        }
    }
}
