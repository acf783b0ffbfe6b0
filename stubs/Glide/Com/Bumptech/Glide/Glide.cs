// Stand-in for Glide (Com.Bumptech.Glide.Glide): the entry point that gives a request manager for a context or fragment.
using Android.Content;

namespace Com.Bumptech.Glide
{
    public sealed class Glide : Java.Lang.Object
    {
        Glide()
        {
        }

        public static RequestManager With(Context context)
        {
            return new RequestManager();
        }

        public static RequestManager With(AndroidX.Fragment.App.Fragment fragment)
        {
            return new RequestManager();
        }
    }
}
