// Stand-in (Mono.Android): Android.Text.FromHtmlOptions.
namespace Android.Text
{
    /// <summary>
    /// Only two modes; Android also defines the line-break separator and CSS colour options.
    /// </summary>
    public enum FromHtmlOptions
    {
        ModeLegacy = 0,
        ModeCompact = 63,
    }
}
