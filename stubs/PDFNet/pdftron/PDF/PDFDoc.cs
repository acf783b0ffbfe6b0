// Stand-in for the PDFTron SDK's pdftron.PDF.PDFDoc: a PDF document opened from a file.
using System;

namespace pdftron.PDF
{
    /// <summary>
    /// A PDF document. Opening one needs an initialized PDFNet.
    /// </summary>
    public class PDFDoc : IDisposable
    {
        private readonly string path;

        public PDFDoc(string path)
        {
            PDFNet.CheckInitialized();
            this.path = path;
        }

        public bool InitSecurityHandler()
        {
            return true;
        }

        public Page GetPage(int pageNumber)
        {
            return new Page(this, pageNumber);
        }

        public void Dispose()
        {
        }
    }
}
