/*
 * Feeds search hits into an Android list, where each row shows the hit's surrounding text in lower
 * case with the first occurrence of the search key highlighted, plus its page number and the
 * chapter title for that page. The caller must call setAdapterItem and setSearchKey before the
 * list is drawn, because Count and GetView read both fields directly. Tapping a row passes the
 * page number stored in that row's view holder to the delegate given to the constructor.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using ZalnoFen;
using Reader;
using static Android.Views.View;

namespace lorvora.Droid.Adapters
{
    class PDFSearchAdapter : BaseAdapter<ISearchItem>
    {
        Context _context;
        IPdfReaderViewController _pdfReaderController;
        LayoutInflater _inflater;
        List<ISearchItem> _searchlist;
        string _searchkey;
        /// <summary>
        /// Receives the page number of the tapped row; its bool result is not used here.
        /// </summary>
        Func<int, bool> ItemClick;

        public PDFSearchAdapter(Context context, Func<int, bool> myMethodName)
        {
            _context = context;
            _inflater = LayoutInflater.FromContext(context);
            ItemClick = myMethodName;
            _pdfReaderController = ReaderApplication.GetInstance();
        }

        public void setAdapterItem(List<ISearchItem> list)
        {
            _searchlist = null;
            _searchlist = list;
        }

        public void setSearchKey(string searchkey)
        {
            // Both the key and the text are lower-cased before comparison, so matching ignores
            // case.
            _searchkey = searchkey.ToLower();
        }

        public override ISearchItem this[int position]
        {
            get
            {
                return _searchlist[position];
            }
        }

        public override int Count
        {
            get
            {
                return _searchlist.Count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Returns the position boxed as a Java object, not the search item; the typed indexer
            // above returns the item.
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            PDFSearchAdapterViewHolder holder = null;
            Android.Views.View view = convertView;
            ISearchItem searchitem = _searchlist[position];


            if (view == null) // no view to re-use, create new
            {
                view = _inflater.Inflate(Resource.Layout.mobile_search_adapter_listitem, parent, false);
                holder = new PDFSearchAdapterViewHolder();
                holder.AmbientString = view.FindViewById<TextView>(Resource.Id.search_adapter_text);
                holder.PageNumber = view.FindViewById<TextView>(Resource.Id.search_adapter_page_num);
                holder.ChapterName = view.FindViewById<TextView>(Resource.Id.search_adapter_chapter_name);
                view.Tag = holder;
                // The handler is attached only when the view is first inflated. It reads
                // holder.PageNum at click time, so a recycled view reports the page of the item it
                // was last bound to, which is set just below on every bind.
                view.Click += (sender, e) =>
                {
                    ItemClick.Invoke(holder.PageNum);
                };
            }
            else
            {
                holder = view.Tag as PDFSearchAdapterViewHolder;
            }
            holder.PageNum = searchitem.pageNum;

            ISearchItem _searchitem = _searchlist[position];
            string ambiantstring = _searchitem.ambiantString.ToLower();
            // The row's text views are written only when the key occurs in the text; otherwise
            // they keep whatever they held before.
            if (ambiantstring.Contains(_searchkey))
            {

                // Example: for the text "the cell wall" and the key "cell", start is 4 and end is
                // 8. The span then covers characters 4 to 7, and ExclusiveExclusive keeps text
                // inserted at either edge unhighlighted.
                int start_index = ambiantstring.IndexOf(_searchkey);
                int end_index = start_index + _searchkey.Length;
                TextView ambientString = view.FindViewById<TextView>(Resource.Id.search_adapter_text);
                SpannableString spannablestring = new SpannableString(ambiantstring);
                spannablestring.SetSpan(new BackgroundColorSpan(Color.Yellow), start_index, end_index, SpanTypes.ExclusiveExclusive);
                holder.AmbientString.TextFormatted = spannablestring;
                holder.PageNumber.Text = _searchitem.pageNum.ToString();
                holder.ChapterName.Text = _pdfReaderController.GetChapterTitle(_searchitem.pageNum).ToLower();
            }



            return view;
        }
    }


    /// <summary>
    /// Derives from Java.Lang.Object so it can be stored in View.Tag. PageNum is the value the
    /// click handler reads.
    /// </summary>
    class PDFSearchAdapterViewHolder : Java.Lang.Object
    {
        public TextView AmbientString { get; set; }
        public TextView PageNumber { get; set; }
        public TextView Text { get; set; }
        public TextView ChapterName { get; set; }
        public int PageNum { get; set; }
    }
}
