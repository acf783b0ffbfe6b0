// Stand-in for the PDFTron SDK's pdftron.PDF.PDFDraw: renders a page to an image file.
using System;

namespace pdftron.PDF
{
    /// <summary>
    /// Renders pages at a resolution. Rendering needs an initialized PDFNet.
    /// </summary>
    public class PDFDraw : IDisposable
    {
        private double dpi = 92;

        public PDFDraw()
        {
            PDFNet.CheckInitialized();
        }

        public void SetDPI(double dpi)
        {
            this.dpi = dpi;
        }

        public void Export(Page page, string filename)
        {
            PDFNet.CheckInitialized();
        }

        public void Dispose()
        {
        }
    }
}
