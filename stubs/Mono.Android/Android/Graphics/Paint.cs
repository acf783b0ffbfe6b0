// Stand-in (Mono.Android): Android.Graphics.Paint.
namespace Android.Graphics
{
    public class Paint : Java.Lang.Object
    {
    }
}
