// Stand-in (Mono.Android): the window service of the stand-in device.
namespace Android.Views
{
    internal class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }
}
