// Stand-in for Glide (Com.Bumptech.Glide.RequestBuilder): one load; Into gives the ImageView the URL or resource,
// or, with no URL, the fallback (else error, else placeholder) drawable of the options.
using Android.Widget;
using Com.Bumptech.Glide.Request;

namespace Com.Bumptech.Glide
{
    public class RequestBuilder : Java.Lang.Object
    {
        readonly string url;
        readonly int resourceId;
        RequestOptions options = new RequestOptions();

        internal RequestBuilder(string url)
        {
            this.url = url;
        }

        internal RequestBuilder(int resourceId)
        {
            this.resourceId = resourceId;
        }

        public RequestBuilder Apply(RequestOptions requestOptions)
        {
            options = requestOptions;
            return this;
        }

        public void Into(ImageView view)
        {
            if (resourceId != 0)
            {
                view.SetImageResource(resourceId);
            }
            else if (url != null)
            {
                view.ImageSource = url;
            }
            else
            {
                view.SetImageDrawable(options.FallbackDrawable ?? options.ErrorDrawable ?? options.PlaceholderDrawable);
            }
        }
    }
}
