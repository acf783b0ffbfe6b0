// Stand-in (Mono.Android): Android.Widget.ProgressBar, keeping its progress.
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ProgressBar : View
    {
        public ProgressBar(Context context)
            : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        /// <summary>
        /// Not clamped to 0..Max as on Android; any int is kept.
        /// </summary>
        public int Progress { get; set; }

        public Drawable ProgressDrawable { get; set; }

        public void SetProgressDrawableTiled(Drawable d)
        {
            ProgressDrawable = d;
        }

        public override string ToString()
        {
            return Progress + "%";
        }
    }
}
