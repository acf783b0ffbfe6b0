// Stand-in for the PDFTron SDK's pdftron.Common.PDFNetException: the error every PDFNet call reports.
using System;
using pdftron.Native;

namespace pdftron.Common
{
    /// <summary>
    /// An error raised by PDFNet. A PDFNetPINVOKE call returns zero on success, or the handle of
    /// the exception it raised, which REX throws.
    /// </summary>
    public class PDFNetException : Exception
    {
        public PDFNetException()
            : base("PDFNet error")
        {
        }

        public PDFNetException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Throws the exception whose handle a PDFNetPINVOKE call returned; zero means success.
        /// </summary>
        public static void REX(IntPtr result)
        {
            if (result != IntPtr.Zero)
            {
                throw HandleTable.Take<PDFNetException>(result);
            }
        }
    }
}
