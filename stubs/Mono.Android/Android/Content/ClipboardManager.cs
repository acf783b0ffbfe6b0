// Stand-in (Mono.Android): Android.Content.ClipboardManager, one clipboard for the device.
namespace Android.Content
{
    public class ClipboardManager : Java.Lang.Object
    {
        internal static readonly ClipboardManager Instance = new ClipboardManager();

        public ClipData PrimaryClip { get; set; }
    }
}
