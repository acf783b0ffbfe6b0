// Stand-in (Mono.Android): Android.Widget.Button.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class Button : TextView
    {
        public Button(Context context)
            : base(context)
        {
            // Focusable stays false, unlike Android buttons.
            Clickable = true;
        }

        public Button(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Clickable = true;
        }
    }
}
