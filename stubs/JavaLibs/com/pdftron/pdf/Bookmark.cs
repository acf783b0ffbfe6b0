// Stand-in for the Java side of the PDFTron SDK's com.pdftron.pdf.Bookmark: one entry of a document's outline.
using Java.Interop;

namespace com.pdftron.pdf
{
    [JavaClass("com/pdftron/pdf/Bookmark")]
    public class Bookmark
    {
        readonly string title;
        readonly int indent;
        readonly int pageNumber;

        public Bookmark(string title, int indent, int pageNumber)
        {
            this.title = title;
            this.indent = indent;
            this.pageNumber = pageNumber;
        }

        public string GetTitle()
        {
            return title;
        }

        /// <summary>
        /// The depth in the outline: 0 for a top entry.
        /// </summary>
        public int GetIndent()
        {
            return indent;
        }

        /// <summary>
        /// The page the entry leads to, from 1 (0 when it names no page of the document).
        /// </summary>
        public int GetPageNumber()
        {
            return pageNumber;
        }
    }
}
