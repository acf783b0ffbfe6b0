// Stand-in (Mono.Android): Android.Views.InputMethods.HideSoftInputFlags.
namespace Android.Views.InputMethods
{
    /// <summary>
    /// Lacks NotAlways (2), which Android also defines.
    /// </summary>
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
    }
}
