// Stand-in (Mono.Android): Android.Widget.ChoiceMode.
namespace Android.Widget
{
    /// <summary>
    /// Unlike Android, there is no MultipleModal (3) member here.
    /// </summary>
    public enum ChoiceMode
    {
        None = 0,
        Single = 1,
        Multiple = 2,
    }
}
