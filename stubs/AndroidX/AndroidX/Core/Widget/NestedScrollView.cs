// Stand-in (AndroidX): AndroidX.Core.Widget.NestedScrollView.
using Android.Content;
using Android.Util;
using Android.Widget;

namespace AndroidX.Core.Widget
{
    /// <summary>
    /// Adds no scrolling here, unlike AndroidX.
    /// </summary>
    public class NestedScrollView : FrameLayout
    {
        public NestedScrollView(Context context)
            : base(context)
        {
        }

        public NestedScrollView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }
}
