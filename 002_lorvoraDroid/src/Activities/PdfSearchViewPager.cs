/*
 * Lets the user search the open PDF through the reader controller and shows the hits ten at a
 * time, in a list whose footer button moves on to the next ten. Submitting a query in the
 * action-bar SearchView stores the full hit list, resets the start index and, on first use,
 * creates the list adapter. UpdateProgress then sets the page size, and updateSearchList hands the
 * adapter a slice of the hits. Tapping a hit returns its position to the calling activity as a
 * result and closes this screen.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using Reader;
using Android.Widget;
using Android.Views;
using lorvora.Droid.Adapters;
using AndroidX.AppCompat.Widget;
using System.Linq;
using SearchView = AndroidX.AppCompat.Widget.SearchView;



namespace lorvora.Droid.Activities
{
    /// <summary>
    /// SingleTop means a search intent sent while this activity is already on top reuses that
    /// instance instead of stacking another one.
    /// </summary>
    [Activity(MainLauncher = false, Theme = "@style/Theme.AppCompat.Light", LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
    [IntentFilter(new[] { "android.intent.action.SEARCH", "android.intent.action.VIEW", "com.google.android.gms.actions.SEARCH_ACTION" }, Categories = new[] { "android.intent.category.DEFAULT" })]
    public class PdfSearchViewPager : AppCompatActivity, SearchView.IOnQueryTextListener,  SearchView.IOnCloseListener,IAsyncResponder
    {
        private IMenu _menu;
        private PDFSearchAdapter _adapter;
        private ListView searchLst;
        private string _searchkey;
        private TextView resultValue, resultNotFound, resultText;
        private IPdfReaderViewController _pdfReaderController;
        // _itemslist holds every hit from the last submitted query, while _shadowitemslist holds
        // only the slice currently given to the adapter.
        private List<ISearchItem> _itemslist;
        private SearchView _searchvw;
        private PdfSearchViewPager _searchViewPager;
        private RelativeLayout SerachTextItem;
        private List<ISearchItem> _shadowitemslist;
        // itemCount is the start index of the shown slice in _itemslist and totalcount is its
        // length; both feed GetRange in updateSearchList.
        private int itemCount, totalcount;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.pdf_search);
            _pdfReaderController = ReaderApplication.GetInstance();
            _searchViewPager = this;

            SerachTextItem = FindViewById<RelativeLayout>(Resource.Id.ScormSearchViewItem);
            SerachTextItem.Visibility = ViewStates.Gone;

            resultText = FindViewById<TextView>(Resource.Id.Text2);
            resultValue = FindViewById<TextView>(Resource.Id.txtChapterName);
            resultNotFound = FindViewById<TextView>(Resource.Id.TextNotFound);
            resultNotFound.Visibility = ViewStates.Gone;

            searchLst = FindViewById<ListView>(Resource.Id.tocIdSearch);

            Button button = new Button(this);
            button.Text = "Load More";

            searchLst.AddFooterView(button);

            // The start grows by 10 per click and the count covers at most the next 10 hits. Each
            // click moves the window forward rather than appending to it.
            button.Click += (sender, e) =>
            {

                // Returns without change when the next window would start at or past the end. With
                // exactly 20 hits, the window moves from 0 to 10 once, and a second click does
                // nothing.
                if (itemCount + 10 >= _itemslist.Count)
                    return;
                itemCount += 10;
                totalcount = Math.Min(10, _itemslist.Count - itemCount);

                updateSearchList();
            };
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater inflater = MenuInflater;
            _menu = menu;
            inflater.Inflate(Resource.Menu.activity_search, menu);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = null;

            IMenuItem result = menu.FindItem(Resource.Id.search);
            // The SearchView can only be reached after the menu is inflated, so the query listener
            // is attached here rather than in OnCreate. Expanding it and requesting focus opens
            // the search field as soon as the screen appears.
            _searchvw = (SearchView)result.ActionView;
            _searchvw.MaxWidth = 1200;
            _searchvw.SetOnQueryTextListener(this);
            _searchvw.OnActionViewExpanded();
            _searchvw.RequestFocus();

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Every item returns true, so the base handler never sees a selection. Only Home does
            // anything: it closes the screen without setting a result.
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    Finish();
                    return true;

                case Resource.Id.Msg:
                    return true;

                default:
                    return true;
            }
        }

        // Only trims and logs the text, so no search runs while the user types. Returning true
        // marks the change as handled.
        public bool OnQueryTextChange(string newText)
        {
            newText = newText.Trim();
            Console.WriteLine(newText);
            if (newText.Length == 0)
            {
                Console.WriteLine(newText);

            }

            if (newText.Length > 0)
            {
                Console.WriteLine(newText);
            }

            return true;
        }


        public bool OnQueryTextSubmit(string query)
        {
            _searchkey = query;
            // This activity is passed along with the query as the IAsyncResponder it implements.
            _itemslist = _pdfReaderController.Search(query, this);
            itemCount = 0;
            // The adapter is built once, on the first submit, and starts with an empty list. Later
            // queries reuse it and only change its search key and items.
            if (_adapter == null)
            {
                _shadowitemslist = new List<ISearchItem>();
                _adapter = new PDFSearchAdapter(ApplicationContext, onIteamClick);
                _adapter.setAdapterItem(_shadowitemslist);
                _adapter.NotifyDataSetChanged();
                searchLst.Adapter = _adapter;
            }
            _adapter.setSearchKey(_searchkey);


            UpdateProgress();

            return true;
        }



        // Returning false leaves the SearchView's default close behavior in place.
        public bool OnClose()
        {
            return false;
        }

        public void UpdateProgress()
        {
            _shadowitemslist = null;
            // This caps the first page at 10 items when there are 10 or more hits. With 4 hits, all
            // 4 are shown.
            totalcount = _itemslist.Count < 10 ? _itemslist.Count : 10;
            updateSearchList();
        }

        private void updateSearchList()
        {
            // GetRange takes a start index and a count, not an end index, and throws
            // ArgumentException when itemCount + totalcount exceeds _itemslist.Count. With 25
            // hits, the first page is GetRange(0, 10), covering items 0 to 9. After one "Load More"
            // it is GetRange(10, 10), and after two it is GetRange(20, 5).
            _shadowitemslist = _itemslist.GetRange(itemCount, totalcount);
            _adapter.setAdapterItem(_shadowitemslist);
            _adapter.NotifyDataSetChanged();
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

        // Passed to the adapter as its click callback. The tapped position goes back to the caller
        // under the Currentindex extra with Result.Ok, and Finish then closes the screen.
        private bool onIteamClick(int position)
        {
            Intent output = new Intent();
            output.PutExtra("Currentindex", position);
            SetResult(Result.Ok, output);
            Finish();

            return true;
        }

        public void UpdateThumbnail(int PageNum)
        {

        }
    }
}
