// Stand-in (Mono.Android): Android.Content.Res.Configuration; the stand-in device is a normal-size phone.
namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object
    {
        public ScreenLayout ScreenLayout { get; set; } = ScreenLayout.SizeNormal;
    }
}
