// Stand-in (Mono.Android): Android.Text.Style.BackgroundColorSpan (kept on the text, never drawn).
namespace Android.Text.Style
{
    public class BackgroundColorSpan : Java.Lang.Object
    {
        public BackgroundColorSpan(Android.Graphics.Color color)
        {
        }
    }
}
