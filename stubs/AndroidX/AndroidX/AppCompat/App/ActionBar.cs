// Stand-in (AndroidX): AndroidX.AppCompat.App.ActionBar, keeping its title.
using Android.Graphics.Drawables;

namespace AndroidX.AppCompat.App
{
    public class ActionBar : Java.Lang.Object
    {
        public string Title { get; set; }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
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

        /// <summary>
        /// Does nothing here; AndroidX hides the bar.
        /// </summary>
        public void Hide()
        {
        }
    }
}
