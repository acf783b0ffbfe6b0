using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Interface;
using lorvora.Droid.Portal.Fragments;
using lorvora.Droid.Theme.Two.Adapters;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;

namespace lorvora.Droid.Theme.Two.Fragments
{
    /// <summary>
    /// Downloads tab: the downloaded products and those in the download queue. The card's
    /// download button pauses a running download and starts a paused one afresh, as the details
    /// screen does; removing a download asks first. The list is read again whenever a download changes.
    /// </summary>
    public class Downloads : IPCBaseFragment
    {
        private RecyclerView _recyclerView;
        private TextView _emptyText;
        private List<Product> _products;
        private DownloadsAdapter _adapter;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_downloads, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.downloads_recycler);
            _emptyText = view.FindViewById<TextView>(Resource.Id.downloads_empty_text);
            _recyclerView.SetLayoutManager(new GridLayoutManager(Context, Resources.GetInteger(Resource.Integer.no_of_columns)));
            LoadProducts();
        }

        /// <summary>
        /// GetDownloadedProducts returns null when nothing is downloaded or queued.
        /// </summary>
        private void LoadProducts()
        {
            if (_recyclerView == null)
            {
                return;
            }
            _products = DBService.GetDB().GetDownloadedProducts() ?? new List<Product>();
            int width = Resources.DisplayMetrics.WidthPixels / Resources.GetInteger(Resource.Integer.no_of_columns);
            _adapter = new DownloadsAdapter(Context, _products, this, width, (int)(width * 1.61f));
            _recyclerView.SetAdapter(_adapter);
            _emptyText.Visibility = _products.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// A progress tick redraws only the card's download state; a finished, paused or unknown
        /// download reads the list again.
        /// </summary>
        protected override void UpdateCardForProgressChange(int productId, bool sort = false)
        {
            int index = _products == null ? -1 : _products.FindIndex(item => item.ProductId == productId);
            if (sort || index < 0)
            {
                LoadProducts();
                return;
            }
            _adapter.NotifyItemChanged(index, CommonUtils.PAYLOAD_REFRESH_DOWNLOAD_STATUS);
        }

        public override void UpdateSyncedProductDetails(Product product)
        {
            LoadProducts();
        }

        public override void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            Product product = obj as Product;
            if (viewType == ItemViewType.DOWNLOAD_CLICKED && product != null)
            {
                if (product.DownloadStatus == CommonUtils.DOWNLOAD_STATUS_DOWNLOADING || product.DownloadStatus == CommonUtils.DOWNLOAD_STATUS_QUEUED)
                {
                    viewType = ItemViewType.DOWNLOAD_PAUSE_CLICKED;
                }
            }
            else if (viewType == ItemViewType.DOWNLOAD_CANCEL_CLICKED)
            {
                Utils.ShowGenDialog(Activity, Resources.GetString(Resource.String.delete_download), Resources.GetString(Resource.String.delete_download_message),
                    Resources.GetString(Resource.String.ok), Resources.GetString(Resource.String.cancel), positiveAction: () => base.OnShelfItemClicked(obj, ItemViewType.DOWNLOAD_CANCEL_CLICKED, view));
                return;
            }
            base.OnShelfItemClicked(obj, viewType, view);
        }
    }
}
