// Stand-in (Mono.Android): Android.Text.Style.RelativeSizeSpan (kept on the text, never drawn).
namespace Android.Text.Style
{
    public class RelativeSizeSpan : Java.Lang.Object
    {
        public RelativeSizeSpan(float proportion)
        {
        }
    }
}
