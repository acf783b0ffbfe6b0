// Stand-in (Mono.Android): Android.Widget.ImageButton.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class ImageButton : ImageView
    {
        public ImageButton(Context context)
            : base(context)
        {
            // Unlike Android, not also made focusable here.
            Clickable = true;
        }

        public ImageButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Clickable = true;
        }
    }
}
