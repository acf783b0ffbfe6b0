// Stand-in (AndroidX): AndroidX.CoordinatorLayout.Widget.CoordinatorLayout.
using Android.Content;
using Android.Util;
using Android.Views;

namespace AndroidX.CoordinatorLayout.Widget
{
    /// <summary>
    /// Runs no child behaviors here, unlike AndroidX.
    /// </summary>
    public class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context)
            : base(context)
        {
        }

        public CoordinatorLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }
}
