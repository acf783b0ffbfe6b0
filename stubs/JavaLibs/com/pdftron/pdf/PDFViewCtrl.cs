// Stand-in for the Java side of the PDFTron SDK's com.pdftron.pdf.PDFViewCtrl: the viewer keeps the document
// it was given, the current page and the page view mode; nothing is rendered.
using Android.Content;
using Android.Util;
using Java.Interop;

namespace com.pdftron.pdf
{
    [JavaClass("com/pdftron/pdf/PDFViewCtrl")]
    public partial class PDFViewCtrl
    {
        string document;
        string password;
        int currentPage;
        PageViewMode pageViewMode;
        int clientBackgroundColor;

        public PDFViewCtrl(Context context, IAttributeSet attrs)
        {
        }

        public PageViewMode GetPageViewMode()
        {
            return pageViewMode;
        }

        public void SetPageViewMode(PageViewMode mode)
        {
            pageViewMode = mode;
        }

        /// <summary>
        /// The page shown, from 1; 0 while no document is open.
        /// </summary>
        public int GetCurrentPage()
        {
            return currentPage;
        }

        /// <summary>
        /// Opens the document at the URI on its first page.
        /// </summary>
        public void OpenPDFUri(Android.Net.Uri uri, string password)
        {
            Open(uri.ToString(), password);
        }

        /// <summary>
        /// Opens the document at the URL on its first page (cacheFile and options are not used here).
        /// </summary>
        public void OpenUrlAsync(string url, string cacheFile, string password, object options)
        {
            Open(url, password);
        }

        /// <summary>
        /// The colour behind the pages, as ARGB (opaque unless transparent).
        /// </summary>
        public void SetClientBackgroundColor(int red, int green, int blue, bool transparent)
        {
            clientBackgroundColor = ((transparent ? 0 : 0xFF) << 24) | (red << 16) | (green << 8) | blue;
        }

        /// <summary>
        /// Pausing stops rendering; nothing renders here.
        /// </summary>
        public void Pause()
        {
        }

        public void Resume()
        {
        }

        /// <summary>
        /// Closes the document.
        /// </summary>
        public void Destroy()
        {
            document = null;
            password = null;
            currentPage = 0;
        }

        void Open(string document, string password)
        {
            this.document = document;
            this.password = password;
            currentPage = 1;
        }
    }
}
