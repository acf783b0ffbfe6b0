// Stand-in (AndroidX): AndroidX.AppCompat.Widget.AppCompatImageView.
using Android.Content;
using Android.Util;
using Android.Widget;

namespace AndroidX.AppCompat.Widget
{
    /// <summary>
    /// No tint support over ImageView, unlike AndroidX.
    /// </summary>
    public class AppCompatImageView : ImageView
    {
        public AppCompatImageView(Context context)
            : base(context)
        {
        }

        public AppCompatImageView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }
}
