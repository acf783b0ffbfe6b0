// Stand-in (Mono.Android): Android.Graphics.PorterDuff.
namespace Android.Graphics
{
    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode
        {
            SrcAtop = 9,
            SrcIn = 5,
            Multiply = 13,
        }
    }
}
