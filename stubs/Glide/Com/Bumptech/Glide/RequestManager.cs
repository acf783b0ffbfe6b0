// Stand-in for Glide (Com.Bumptech.Glide.RequestManager): starts loads and clears what a load put into a view.
using Android.Views;
using Android.Widget;

namespace Com.Bumptech.Glide
{
    public class RequestManager : Java.Lang.Object
    {
        internal RequestManager()
        {
        }

        /// <summary>A load of the image at a URL (or path).</summary>
        public RequestBuilder Load(string url)
        {
            return new RequestBuilder(url);
        }

        /// <summary>A load of a drawable resource.</summary>
        public RequestBuilder Load(int resourceId)
        {
            return new RequestBuilder(resourceId);
        }

        /// <summary>Cancels the view's load and takes away the image it gave.</summary>
        public void Clear(View view)
        {
            if (view is ImageView imageView)
            {
                imageView.ImageSource = null;
            }
        }
    }
}
