// Stand-in (Mono.Android): Android.Text.Style.ForegroundColorSpan (kept on the text, never drawn).
namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Android.Graphics.Color color)
        {
        }
    }
}
