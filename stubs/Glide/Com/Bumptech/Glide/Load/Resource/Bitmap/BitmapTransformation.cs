// Stand-in for Glide (Com.Bumptech.Glide.Load.Resource.Bitmap.BitmapTransformation): a change applied to a loaded bitmap.
namespace Com.Bumptech.Glide.Load.Resource.Bitmap
{
    public abstract class BitmapTransformation : Java.Lang.Object
    {
    }
}
