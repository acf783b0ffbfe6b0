// Stand-in (Mono.Android): Android.Views.IWindowManager.
namespace Android.Views
{
    /// <summary>
    /// Only DefaultDisplay; Android's also adds and removes views.
    /// </summary>
    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }
}
