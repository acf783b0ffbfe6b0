// Stand-in for the PDFTron SDK's pdftron.PDF.PDFRasterizer: only its overprint preview modes are used.
namespace pdftron.PDF
{
    public class PDFRasterizer
    {
        public enum OverprintPreviewMode
        {
            e_op_off = 0,
            e_op_on = 1,
            e_op_pdfx_on = 2,
        }
    }
}
