// Stand-in for Glide (Com.Bumptech.Glide.Request.RequestOptions): the drawables a load shows in place of its image;
// size and transformations are taken (the stand-in draws nothing). Each setter changes these options and returns them.
using Android.Graphics.Drawables;
using Com.Bumptech.Glide.Load.Resource.Bitmap;

namespace Com.Bumptech.Glide.Request
{
    public class RequestOptions : Java.Lang.Object
    {
        internal Drawable ErrorDrawable { get; private set; }

        internal Drawable PlaceholderDrawable { get; private set; }

        internal Drawable FallbackDrawable { get; private set; }

        public RequestOptions Error(Drawable drawable)
        {
            ErrorDrawable = drawable;
            return this;
        }

        public RequestOptions Placeholder(Drawable drawable)
        {
            PlaceholderDrawable = drawable;
            return this;
        }

        public RequestOptions Fallback(Drawable drawable)
        {
            FallbackDrawable = drawable;
            return this;
        }

        public RequestOptions Override(int width, int height)
        {
            return this;
        }

        public RequestOptions CenterCrop()
        {
            return this;
        }

        public RequestOptions Transforms(params BitmapTransformation[] transformations)
        {
            return this;
        }
    }
}
