// Stand-in (Mono.Android): Android.Text.Style.SuperscriptSpan (kept on the text, never drawn).
namespace Android.Text.Style
{
    public class SuperscriptSpan : Java.Lang.Object
    {
        public SuperscriptSpan()
        {
        }
    }
}
