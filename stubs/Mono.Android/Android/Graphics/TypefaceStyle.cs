// Stand-in (Mono.Android): Android.Graphics.TypefaceStyle.
namespace Android.Graphics
{
    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
    }
}
