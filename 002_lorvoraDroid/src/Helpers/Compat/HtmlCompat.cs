using Android.OS;
using Android.Text;
using Android.Widget;

namespace lorvora.Droid.Helpers.Compat
{
    /// <summary>
    /// Html.FromHtml across Android versions: from Nougat on it takes a mode.
    /// </summary>
    public static class HtmlCompat
    {
        public static ISpanned FromHtml(string source)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
            {
                return Html.FromHtml(source, FromHtmlOptions.ModeLegacy);
            }
            return Html.FromHtml(source);
        }

        /// <summary>
        /// Shows the HTML in the text view as styled text.
        /// </summary>
        public static void FromHtml(this TextView textView, string source)
        {
            textView.TextFormatted = FromHtml(source);
        }
    }
}
