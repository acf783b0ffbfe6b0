// Stand-in for the Java side of the PDFTron SDK's com.pdftron.pdf.PDFViewCtrl$PageViewMode: how pages fit the view.
using Java.Interop;

namespace com.pdftron.pdf
{
    public partial class PDFViewCtrl
    {
        [JavaClass("com/pdftron/pdf/PDFViewCtrl$PageViewMode")]
        public sealed class PageViewMode
        {
            public static readonly PageViewMode FIT_WIDTH = new PageViewMode("FIT_WIDTH");

            public static readonly PageViewMode FIT_HEIGHT = new PageViewMode("FIT_HEIGHT");

            readonly string name;

            PageViewMode(string name)
            {
                this.name = name;
            }

            public override string ToString()
            {
                return name;
            }
        }
    }
}
