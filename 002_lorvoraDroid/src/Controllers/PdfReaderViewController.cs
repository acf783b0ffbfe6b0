using System;
using System.Collections.Generic;
using System.Linq;
using Reader;
using PDFViewCtrl = pdftron.PDF.PDFViewCtrl;

namespace lorvora.Droid.Controllers
{
    /// <summary>
    /// The reader screens' controller over the PDF viewer: contents from the document's outline, page
    /// navigation, text search and the view settings. PdfViewerActivity makes it once its viewer holds the
    /// document and hands it to ReaderApplication.
    /// </summary>
    public class PdfReaderViewController : IPdfReaderViewController
    {
        readonly PDFViewCtrl _viewer;

        /// <summary>
        /// One map for the thumbnail grid, filled as pages are asked for; the grid's adapter keeps it.
        /// </summary>
        readonly Dictionary<int, ITOCListItem> _thumbs = new Dictionary<int, ITOCListItem>();

        bool _nightMode;

        public PdfReaderViewController(PDFViewCtrl viewer)
        {
            _viewer = viewer;
        }

        /// <summary>
        /// An item for each requested page the document has, from 1; the viewer gives no page image, so
        /// ThumbNail stays empty.
        /// </summary>
        public Dictionary<int, ITOCListItem> TocThumbBitmapList(IAsyncResponder async, int firstVisiblePosition, int lastVisiblePosition)
        {
            for (int page = Math.Max(firstVisiblePosition, 1); page <= Math.Min(lastVisiblePosition, TotalPageCount()); page++)
            {
                if (!_thumbs.ContainsKey(page))
                {
                    AddThumbItem(new TocItem { Title = GetChapterTitle(page), PageNumber = page, ThumbNail = new byte[0] }, page);
                }
            }
            async?.UpdateProgress();
            return _thumbs;
        }

        public List<IBookMarkItem> BookMarkList()
        {
            return new List<IBookMarkItem>();
        }

        /// <summary>
        /// A hit for each line of page text that holds the key, in any case, in page order.
        /// </summary>
        public List<ISearchItem> Search(string key, IAsyncResponder async = null)
        {
            var hits = new List<ISearchItem>();
            for (int page = 1; page <= TotalPageCount(); page++)
            {
                foreach (string line in _viewer.GetPageText(page).Split('\n').Where(l => l.Contains(key, StringComparison.OrdinalIgnoreCase)))
                {
                    hits.Add(new SearchHit { searchKey = key, pageNum = page, ambiantString = line });
                }
            }
            return hits;
        }

        public void HighlightSearchResult(int currentSearchIndexPosition, List<ISearchItem> searchData)
        {
        }

        public void NextPreviousSearchAction(int action)
        {
        }

        public void ClearSearchResult()
        {
        }

        /// <summary>
        /// The title of the last contents entry at or before the page; empty before the first.
        /// </summary>
        public string GetChapterTitle(int pageNumber)
        {
            return TOCList().LastOrDefault(t => t.PageNumber <= pageNumber)?.Title ?? "";
        }

        /// <summary>
        /// The outline in reading order, top entries at level 1; each entry's children are the deeper
        /// entries that follow it.
        /// </summary>
        public List<ITOCListItem> TOCList()
        {
            List<ITOCListItem> items = _viewer.GetBookmarks()
                .Select(b => (ITOCListItem)new TocItem { Title = b.Title, PageNumber = b.PageNumber, IndentLevel = b.Indent + 1 }).ToList();
            for (int i = 0; i < items.Count; i++)
            {
                items[i].Children = items.Skip(i + 1).TakeWhile(c => c.IndentLevel > items[i].IndentLevel).ToList();
                items[i].ChildrenCount = items[i].Children.Count;
                items[i].HasChildren = items[i].ChildrenCount > 0;
            }
            return items;
        }

        public void ClearMemory()
        {
            _thumbs.Clear();
        }

        public void GotoPage(int Page)
        {
            _viewer.SetCurrentPage(Page);
        }

        public object GetView()
        {
            return _viewer;
        }

        public void ViewAdded()
        {
        }

        public int TotalPageCount()
        {
            return _viewer.PageCount;
        }

        public int GetCurrentPageNumber()
        {
            return _viewer.CurrentPage;
        }

        public void NotifyPageChanged(int pageNumber)
        {
        }

        public void AddThumbItem(ITOCListItem item, int pageNum)
        {
            _thumbs[pageNum] = item;
        }

        /// <summary>
        /// Fit height or width sets the viewer's page view mode; the day and night themes set the colour
        /// behind the pages.
        /// </summary>
        public void ApplyPDFSettings(int setting)
        {
            switch (setting)
            {
                case ReaderConstants.PDF_ZOOM_FIT_HEIGHT:
                    _viewer.PageViewMode = PDFViewCtrl.PageViewModes.FitHeight;
                    break;
                case ReaderConstants.PDF_ZOOM_FIT_WIDTH:
                    _viewer.PageViewMode = PDFViewCtrl.PageViewModes.FitWidth;
                    break;
                case ReaderConstants.PDF_THEME_DAY:
                    _viewer.SetClientBackgroundColor(255, 255, 255, false);
                    break;
                case ReaderConstants.PDF_THEME_NIGHT:
                    _viewer.SetClientBackgroundColor(0, 0, 0, false);
                    break;
            }
        }

        /// <summary>
        /// True for the night theme.
        /// </summary>
        public void SetCurrentMode(bool mode)
        {
            _nightMode = mode;
        }

        public void GetSettingsView(string bookId, string userId)
        {
        }

        public void HandleAnnotationEvents(string bookId, string userId, int pageNo, int action, int selectionType, long annotId, string noteAdded,
            string highlightedText, string selectionRange, string color, DateTimeOffset currentDateTime)
        {
        }

        public void GetHighlightsNotesView(string bookId, string userId)
        {
        }

        public void StickyNoteIconChange()
        {
        }

        public void StickyNoteCreate()
        {
        }

        public void NilEvent()
        {
        }

        public void DeleteHighlightFromPage(int page, string rectValues)
        {
        }

        public void SetBookPath(string path)
        {
        }

        public bool GetCurrentMode()
        {
            return _nightMode;
        }

        class TocItem : ITOCListItem
        {
            public string Title { get; set; }

            public int PageNumber { get; set; }

            public List<ITOCListItem> Children { get; set; }

            public bool HasChildren { get; set; }

            public int IndentLevel { get; set; }

            public int ChildrenCount { get; set; }

            public byte[] ThumbNail { get; set; }
        }

        class SearchHit : ISearchItem
        {
            public string searchKey { get; set; }

            public int pageNum { get; set; }

            public string ambiantString { get; set; }

            public string HighlightquadPoint { get; set; }
        }
    }
}
