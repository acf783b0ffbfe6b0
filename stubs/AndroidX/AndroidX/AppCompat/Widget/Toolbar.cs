// Stand-in (AndroidX): AndroidX.AppCompat.Widget.Toolbar.
using Android.Content;
using Android.Util;
using Android.Views;

namespace AndroidX.AppCompat.Widget
{
    /// <summary>
    /// No title or navigation here, unlike AndroidX.
    /// </summary>
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context)
            : base(context)
        {
        }

        public Toolbar(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }
}
