// Stand-in (Mono.Android): Android.Widget.ImageView; keeps the image it was given (resource name, URL or bitmap).
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.StandIn;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        public ImageView(Context context)
            : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            string src = attrs?.GetAttributeValue(ResourceTable.AndroidNs, "src");
            if (src != null)
            {
                ImageSource = src.Substring(src.IndexOf('/') + 1);
            }
        }

        /// <summary>What the view shows: a resource's name, a URL (set by an image loader) or a bitmap's description; null when cleared.</summary>
        public string ImageSource { get; set; }

        public void SetImageResource(int resId)
        {
            ImageSource = resId == 0 ? null : ResourceTable.NameOf(resId).name;
        }

        public void SetImageDrawable(Drawable drawable)
        {
            ImageSource = drawable?.Name;
        }

        public void SetImageBitmap(Bitmap bm)
        {
            ImageSource = bm?.ToString();
        }

        public void SetColorFilter(Color color)
        {
        }

        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
        }

        public override string ToString()
        {
            return ImageSource == null ? string.Empty : "image=" + ImageSource;
        }
    }
}
