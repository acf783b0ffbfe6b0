// Stand-in for the Java side of com.sellelio.consumer.sdk.SellelioConfig: the app id, the app key and the
// chat options that Sellelio.init is given.
using Java.Interop;

namespace com.sellelio.consumer.sdk
{
    [JavaClass("com/sellelio/consumer/sdk/SellelioConfig")]
    public class SellelioConfig
    {
        public SellelioConfig(string appId, string appKey)
        {
            AppId = appId;
            AppKey = appKey;
        }

        public string AppId { get; }

        public string AppKey { get; }

        public bool GallerySelectionEnabled { get; private set; }

        public SellelioConfig SetGallerySelectionEnabled(bool enabled)
        {
            GallerySelectionEnabled = enabled;
            return this;
        }
    }
}
