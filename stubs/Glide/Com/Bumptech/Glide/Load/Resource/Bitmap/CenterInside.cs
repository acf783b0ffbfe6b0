// Stand-in for Glide (Com.Bumptech.Glide.Load.Resource.Bitmap.CenterInside): scales the bitmap to fit inside the view.
namespace Com.Bumptech.Glide.Load.Resource.Bitmap
{
    public class CenterInside : BitmapTransformation
    {
    }
}
