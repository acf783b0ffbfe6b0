// Stand-in for the PDFTron SDK's pdftron.PDFNet: library start-up and its licence check.
using Android.Content;
using pdftron.Common;

namespace pdftron
{
    /// <summary>
    /// Starts PDFNet. The licence check stays in force: this stand-in holds no valid key, so every
    /// key is refused and PDFNet never becomes initialized.
    /// </summary>
    public static class PDFNet
    {
        /// <summary>
        /// Checks the licence key and starts the library; refuses every key with PDFNetException.
        /// </summary>
        public static void Initialize(Context context, int resourceId, string licenseKey)
        {
            throw new PDFNetException("PDFNet.Initialize: the license key is not valid");
        }

        /// <summary>
        /// Every document and rendering call needs an initialized library. Initialize accepts no key,
        /// so this always throws.
        /// </summary>
        internal static void CheckInitialized()
        {
            throw new PDFNetException("PDFNet is not initialized: call PDFNet.Initialize with a valid license key first");
        }
    }
}
