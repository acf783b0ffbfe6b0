/*
 * Shows page thumbnails in a two-column grid and loads them in batches for the visible range. The
 * reader controller receives this fragment as its async responder and returns a dictionary of
 * thumbnails. Its UpdateProgress callback refreshes the adapter as results arrive. A nested scroll
 * listener asks for the next batch only once scrolling comes to rest.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Adapters;
using Reader;

namespace lorvora.Droid.Fragments
{
    public class TOCThumbNail : AndroidX.Fragment.App.Fragment, IAsyncResponder
    {
        public RecyclerView _recyclerView;
        ThumbNailsAdapter _mThumbnailsAdapter;
        /// <summary>
        /// Thumbnails from the latest request, keyed by int; reassigned on every request.
        /// </summary>
        public Dictionary<int, ITOCListItem> _thumbList;
        private int _totalPages;
        public IPdfReaderViewController _readerController;
        public override void OnCreate(Bundle bundle)
        {
            
            base.OnCreate(bundle);
            _readerController = ReaderApplication.GetInstance();
            // Read once here and handed to the adapter in OnCreateView.
            _totalPages = _readerController.TotalPageCount();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.toc_thumbNail, null);
            _recyclerView = (RecyclerView)view.FindViewById(Resource.Id.recyclerView);

            _recyclerView.AddOnScrollListener(new ScrollListener(this));

            // Both branches create the same two-column grid, so screen size does not change the
            // layout.
            if (Resources.Configuration.ScreenLayout == Android.Content.Res.ScreenLayout.SizeNormal)
            {
                _recyclerView.SetLayoutManager(new GridLayoutManager(Context, 2));
            }
            else
                _recyclerView.SetLayoutManager(new GridLayoutManager(Context, 2));

            GridLayoutManager gridLayoutManager = (GridLayoutManager)_recyclerView.GetLayoutManager();

            // The first request covers 1 to 20 and runs before the adapter exists, so the adapter
            // starts with whatever that call returned.
            RequestThumbnails(1, 20);
            _mThumbnailsAdapter = new ThumbNailsAdapter(Activity, _thumbList, _totalPages);

            _recyclerView.SetAdapter(_mThumbnailsAdapter);
           
                 return view;
        }
        void ListViewItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Positions are zero-based and pages one-based, so position 0 opens page 1. After the
            // jump the hosting activity closes.
            int pageNumber = e.Position + 1;            
            _readerController.GotoPage(pageNumber);
            Activity.Finish();
        }

        void RequestThumbnails(int firstVisiblePosition, int lastVisiblePosition)
        {
            _thumbList = _readerController.TocThumbBitmapList(this, firstVisiblePosition, lastVisiblePosition);
        }
        public void UpdateProgress()
        {
            // The controller can call back before OnCreateView has created the adapter, so the
            // refresh is skipped until then.
            if (_mThumbnailsAdapter != null)
            {
                _mThumbnailsAdapter.NotifyDataSetChanged();
            }
        }
        public void ViewAdded()
        {

        }

        public void OnPDFPageChanged(int newPageNumber)
        {

        }

        public void StickyNoteIconChange()
        {

        }

        public void UpdateThumbnail(int PageNum)
        {

        }
        /// <summary>
        /// Keeps the fragment so it can reach its grid and its private RequestThumbnails.
        /// </summary>
        private class ScrollListener : RecyclerView.OnScrollListener
        {
            TOCThumbNail tOCThumbNail;
            public ScrollListener(TOCThumbNail tOCThumbNail)
            {
                this.tOCThumbNail = tOCThumbNail;
            }

            public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
                base.OnScrolled(recyclerView, dx, dy);
            }

            public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
            {
                base.OnScrollStateChanged(recyclerView, newState);
                switch (newState)
                {
                    // Thumbnails are requested only when the grid stops, not on every drag or
                    // fling frame. The range uses the layout manager's zero-based first and last
                    // visible positions.
                    case RecyclerView.ScrollStateIdle:
                        GridLayoutManager gridLayoutManager = (GridLayoutManager)tOCThumbNail._recyclerView.GetLayoutManager();
                        int firstvisible = gridLayoutManager.FindFirstVisibleItemPosition();
                        int lastvisible = gridLayoutManager.FindLastVisibleItemPosition();
                        tOCThumbNail.RequestThumbnails(firstvisible, lastvisible);
                        break;
                    case RecyclerView.ScrollStateDragging:
                    case RecyclerView.ScrollStateSettling:
                        break;
                }
            }
        }
    }
}
