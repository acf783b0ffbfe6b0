// Stand-in for Glide (Com.Bumptech.Glide.Load.Resource.Bitmap.RoundedCorners): rounds the bitmap's corners.
namespace Com.Bumptech.Glide.Load.Resource.Bitmap
{
    public class RoundedCorners : BitmapTransformation
    {
        public RoundedCorners(int roundingRadius)
        {
        }
    }
}
