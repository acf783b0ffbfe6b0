// Stand-in for the PDFTron SDK's native reflow: a page's reflowed HTML and its annotations as JSON by id.
using System.Collections.Generic;

namespace pdftron.Native
{
    public class ReflowContent
    {
        public ReflowContent(string html)
        {
            Html = html;
        }

        public string Html { get; }

        public Dictionary<string, string> Annots { get; } = new Dictionary<string, string>();
    }
}
