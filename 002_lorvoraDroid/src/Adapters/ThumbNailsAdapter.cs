/*
 * Shows one RecyclerView row per page, with ItemCount set to the total page count. Rows are filled
 * from a dictionary of thumbnails keyed by page number from 1. For a found entry, the ThumbNail
 * bytes are decoded into the image, and the page number is shown and also stored as the image
 * view's Id, with the adapter as click listener. OnClick reads that Id back, sends the reader
 * controller to that page and finishes the activity.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Reader;

namespace lorvora.Droid.Adapters {

    public class ThumbNailsAdapter : RecyclerView.Adapter, View.IOnClickListener {

        LayoutInflater _inflater;
        FragmentActivity _context;


        /// <summary>
        /// Scratch values for the row being bound; each bind overwrites them.
        /// </summary>
        byte[] _bitmap;
        int _pageNumber;
        Dictionary<int, ITOCListItem> _thumbNailList;
        public IPdfReaderViewController _readerController;



        int _totalPages;
        public ThumbNailsAdapter(FragmentActivity context, Dictionary<int, ITOCListItem> _ThumbNail, int totalPages) {
            this._context = context;
            _readerController = ReaderApplication.GetInstance();
            this._inflater = LayoutInflater.FromContext(context);
            _thumbNailList = _ThumbNail;
            _totalPages = totalPages;

        }

        public override int ItemCount {
            get {
                return _totalPages;
            }
        }

        public override long GetItemId(int position) {
            return position;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position) {
            // With an empty dictionary no row is bound, so rows keep what the layout or an earlier
            // bind left.
            if (_thumbNailList.Count > 0) {

                // Positions start at 0 and keys at 1, so position 0 looks up page 1.
                if (_thumbNailList.TryGetValue(position + 1, out ITOCListItem tOCListItem)) {
                    _bitmap = tOCListItem.ThumbNail;
                    _pageNumber = tOCListItem.PageNumber;

                    var holder = viewHolder as Imageholder;
                    var bitmap = BitmapFactory.DecodeByteArray(_bitmap, 0, _bitmap.Length);
                    holder.Image.SetImageBitmap(bitmap);
                    holder.Number.Text = _pageNumber.ToString();
                    // The page number is stored as the view id, which OnClick turns back into a
                    // page.
                    holder.Image.Id = _pageNumber;
                    holder.Image.SetOnClickListener(this);

                } else {
                    // A page with no thumbnail has its number, bitmap and click listener cleared
                    // so nothing is left from recycling.
                    var holder = viewHolder as Imageholder;
                    holder.Number.Text = "";
                    holder.Image.SetImageBitmap(null);
                    holder.Image.SetOnClickListener(null);

                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) {
            int layoutId = Resource.Layout.thumbnail_row;
            LayoutInflater inflater = LayoutInflater.From(parent.Context);
            View itemView = inflater.Inflate(layoutId, parent, false);
            return new Imageholder(itemView);
        }

        class Imageholder : RecyclerView.ViewHolder {
            public ImageView Image { get; set; }
            public TextView Number { get; set; }

            public Imageholder(View itemView) : base(itemView) {
                Image = itemView.FindViewById<ImageView>(Resource.Id.thumbnail_image);
                Number = itemView.FindViewById<TextView>(Resource.Id.thumbnail_number);
            }
        }

        /// <summary>
        /// Only bound thumbnail images get this listener, so v is an ImageView whose Id is a page
        /// number.
        /// </summary>
        public void OnClick(View v) {
            var view = v as ImageView;
            _readerController.GotoPage(view.Id);
            _context.Finish();

        }
    }
}
