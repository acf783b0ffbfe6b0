// Stand-in for the PDFTron SDK's pdftron.PDF.EmbeddedTimestampVerificationResult: the outcome of checking a timestamp.
using System;

namespace pdftron.PDF
{
    /// <summary>
    /// Wraps the handle of a verified timestamp token.
    /// </summary>
    public class EmbeddedTimestampVerificationResult
    {
        internal IntPtr m_impl = IntPtr.Zero;

        public EmbeddedTimestampVerificationResult(IntPtr impl_ptr)
        {
            m_impl = impl_ptr;
        }
    }
}
