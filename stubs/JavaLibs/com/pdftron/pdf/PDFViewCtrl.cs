// Stand-in for the Java side of the PDFTron SDK's com.pdftron.pdf.PDFViewCtrl: the viewer keeps the document
// it was given (its pages' text and its outline), the current page and the page view mode; nothing is rendered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Util;
using Java.Interop;

namespace com.pdftron.pdf
{
    [JavaClass("com/pdftron/pdf/PDFViewCtrl")]
    public partial class PDFViewCtrl
    {
        string document;
        string password;
        int currentPage;
        PageViewMode pageViewMode;
        int clientBackgroundColor;
        List<string> pageTexts;
        List<Bookmark> bookmarks;

        public PDFViewCtrl(Context context, IAttributeSet attrs)
        {
        }

        public PageViewMode GetPageViewMode()
        {
            return pageViewMode;
        }

        public void SetPageViewMode(PageViewMode mode)
        {
            pageViewMode = mode;
        }

        /// <summary>
        /// The page shown, from 1; 0 while no document is open.
        /// </summary>
        public int GetCurrentPage()
        {
            return currentPage;
        }

        public int GetPageCount()
        {
            Read();
            return pageTexts?.Count ?? 0;
        }

        /// <summary>
        /// Shows the page (from 1); false, with the page kept, for a number the document lacks.
        /// </summary>
        public bool SetCurrentPage(int page)
        {
            if (page < 1 || page > GetPageCount())
            {
                return false;
            }
            currentPage = page;
            return true;
        }

        /// <summary>
        /// The text the page (from 1) shows, one line per string drawn.
        /// </summary>
        public string GetPageText(int page)
        {
            Read();
            return pageTexts[page - 1];
        }

        /// <summary>
        /// The document's outline, its entries in reading order.
        /// </summary>
        public List<Bookmark> GetBookmarks()
        {
            Read();
            return bookmarks ?? new List<Bookmark>();
        }

        /// <summary>
        /// Opens the document at the URI on its first page.
        /// </summary>
        public void OpenPDFUri(Android.Net.Uri uri, string password)
        {
            Open(uri.ToString(), password);
        }

        /// <summary>
        /// Opens the document at the URL on its first page (cacheFile and options are not used here).
        /// </summary>
        public void OpenUrlAsync(string url, string cacheFile, string password, object options)
        {
            Open(url, password);
        }

        /// <summary>
        /// The colour behind the pages, as ARGB (opaque unless transparent).
        /// </summary>
        public void SetClientBackgroundColor(int red, int green, int blue, bool transparent)
        {
            clientBackgroundColor = ((transparent ? 0 : 0xFF) << 24) | (red << 16) | (green << 8) | blue;
        }

        /// <summary>
        /// Pausing stops rendering; nothing renders here.
        /// </summary>
        public void Pause()
        {
        }

        public void Resume()
        {
        }

        /// <summary>
        /// Closes the document.
        /// </summary>
        public void Destroy()
        {
            document = null;
            password = null;
            currentPage = 0;
            pageTexts = null;
            bookmarks = null;
        }

        void Open(string document, string password)
        {
            this.document = document;
            this.password = password;
            pageTexts = null;
            bookmarks = null;
            currentPage = 1;
        }

        /// <summary>
        /// Reads the open document, an uncompressed PDF, when its pages or outline are first asked for: the pages in
        /// the order of the page tree, each page's shown strings, and the outline's entries with their depth and page.
        /// </summary>
        void Read()
        {
            if (document == null || pageTexts != null)
            {
                return;
            }
            byte[] data = document.StartsWith("http") ? new HttpClient().GetByteArrayAsync(document).Result : File.ReadAllBytes(new Uri(document).LocalPath);
            string pdf = Encoding.Latin1.GetString(data);
            var objects = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(pdf, @"(\d+) 0 obj(.*?)endobj", RegexOptions.Singleline))
            {
                objects[m.Groups[1].Value] = m.Groups[2].Value;
            }
            string Ref(string obj, string key) => obj == null ? null : Regex.Match(obj, "/" + key + @"\s*\[?\s*(\d+) 0 R") is Match m && m.Success ? m.Groups[1].Value : null;
            string Literal(Match m) => Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1");
            string root = objects[Ref(pdf.Substring(pdf.LastIndexOf("trailer")), "Root")];
            List<string> pages = Regex.Matches(Regex.Match(objects[Ref(root, "Pages")], @"/Kids\s*\[([^\]]*)\]").Groups[1].Value, @"(\d+) 0 R")
                .Select(m => m.Groups[1].Value).ToList();
            pageTexts = pages.Select(p => string.Join("\n", Regex.Matches(objects[Ref(objects[p], "Contents")], @"\(((?:\\.|[^\\)])*)\)\s*Tj").Select(Literal))).ToList();
            bookmarks = new List<Bookmark>();
            void Add(string entry, int indent)
            {
                for (; entry != null; entry = Ref(objects[entry], "Next"))
                {
                    string obj = objects[entry];
                    bookmarks.Add(new Bookmark(Literal(Regex.Match(obj, @"/Title\s*\(((?:\\.|[^\\)])*)\)")), indent, pages.IndexOf(Ref(obj, "Dest")) + 1));
                    Add(Ref(obj, "First"), indent + 1);
                }
            }
            Add(Ref(objects.GetValueOrDefault(Ref(root, "Outlines") ?? ""), "First"), 0);
        }
    }
}
