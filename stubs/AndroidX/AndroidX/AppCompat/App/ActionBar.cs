// Stand-in (AndroidX): AndroidX.AppCompat.App.ActionBar, keeping its title and whether it shows.
using Android.Graphics.Drawables;

namespace AndroidX.AppCompat.App
{
    public class ActionBar : Java.Lang.Object
    {
        public string Title { get; set; }

        public bool IsShowing { get; private set; } = true;

        public bool DisplayHomeAsUp { get; private set; }

        internal AndroidX.AppCompat.Widget.Toolbar Toolbar { get; set; }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            DisplayHomeAsUp = showHomeAsUp;
        }

        public void SetDisplayShowTitleEnabled(bool showTitle)
        {
        }

        public void SetHomeButtonEnabled(bool enabled)
        {
        }

        public void SetHomeAsUpIndicator(int resId)
        {
        }

        public void SetHomeAsUpIndicator(Drawable indicator)
        {
        }

        public void Hide()
        {
            IsShowing = false;
        }

        public void Show()
        {
            IsShowing = true;
        }
    }
}
