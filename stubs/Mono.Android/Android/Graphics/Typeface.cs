// Stand-in (Mono.Android): Android.Graphics.Typeface.
namespace Android.Graphics
{
    public class Typeface : Java.Lang.Object
    {
    }
}
