// Stand-in (Mono.Android): Android.Widget.EditText; the stand-in device types into it by setting Text. It has the
// theme's field background, as on Android.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class EditText : TextView
    {
        public EditText(Context context)
            : base(context)
        {
            Focusable = true;
            Background = new Android.Graphics.Drawables.Drawable("editTextBackground");
        }

        public EditText(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Focusable = true;
            Background = new Android.Graphics.Drawables.Drawable("editTextBackground");
        }
    }
}
