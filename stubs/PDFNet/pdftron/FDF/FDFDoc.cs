// Stand-in for the PDFTron SDK's pdftron.FDF.FDFDoc: an FDF document, here a certificate exchange (trust list).
using System;

namespace pdftron.FDF
{
    /// <summary>
    /// An FDF document; mp_doc is the handle of the trusted certificates it carries.
    /// </summary>
    public class FDFDoc
    {
        internal IntPtr mp_doc = IntPtr.Zero;
    }
}
