// Stand-in for the PDFTron SDK's pdftron.PDF.Page: one page of a PDFDoc.
namespace pdftron.PDF
{
    /// <summary>
    /// A page of a document, by its number (the first page is 1).
    /// </summary>
    public class Page
    {
        internal Page(PDFDoc document, int number)
        {
            Document = document;
            Number = number;
        }

        internal PDFDoc Document { get; }

        internal int Number { get; }
    }
}
