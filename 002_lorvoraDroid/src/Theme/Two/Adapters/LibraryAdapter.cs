/*
 * Shows library products as cards with a cover image, title, type label, read or download control
 * and, for the personal tenant, a favourite toggle. Card holders are created with OnClick and the
 * card height. The layout chosen depends on B2C mode. Taps on training programs that would start
 * the course are turned into details requests. Any partial rebind refreshes only the favourite and
 * read or download state.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using lorvora.Droid.Theme.Two.ViewHolders;

namespace lorvora.Droid.Theme.Two.Adapters
{
    public class LibraryAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Share of the card height used for the cover image, e.g. height 200 gives an image height
        /// of 156.
        /// </summary>
        const float IMAGE_HEIGHT_RATIO = 0.78f;
        private Context _context;
        private IShelfItemClickListener _listener;
        private List<Product> _products;
        private int _width;
        private int _height;
        private int _imageHeight;

        public LibraryAdapter(Context context, List<Product> products, IShelfItemClickListener listener, int width, int height)
        {
            this._context = context;
            this._products = products;
            _listener = listener;
            _width = width;
            _height = height;
            _imageHeight = (int)(_height * IMAGE_HEIGHT_RATIO);
        }

        void OnClick(int pos, int viewType, object obj)
        {
            if (_listener != null)
            {
                // A training program cannot be started directly from the library, so a
                // start-course tap on one opens details instead. Every other tap passes through
                // unchanged.
                if (_products[pos].ProductTypeId == CommonUtils.Training_Program_ID && viewType == CommonUtils.VIEW_START_COURSE)
                {
                    _listener.OnShelfItemClicked(_products[pos], CommonUtils.VIEW_START_DETAILS, obj);
                }
                else
                {
                    _listener.OnShelfItemClicked(_products[pos], viewType, obj);
                }
            }
        }

        public override int ItemCount
        {
            get
            {
                if (_products != null)
                    return _products.Count;

                return 0;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var libHolder = (LibraryCardHolder)holder;
            libHolder.Title.Text = _products[position].Name;
            LoadImage(_products[position], libHolder);
            SetReadDownloadStatus(_products[position], libHolder);
            SetFavouriteStatus(_products[position], libHolder);

            // The training-program check ignores case; any other type goes through the
            // camel-casing helper.
            if (string.Equals(_products[position].ProductType, ProductType.trainingProgram.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                libHolder.TvCourseType.Text = "Training Program";
            }
            else
            {
                libHolder.TvCourseType.Text = CommonUtils.GetInstance().GetWithCamelCasing( _products[position].ProductType);
            }
        }

        private void SetFavouriteStatus(Product product, LibraryCardHolder viewHolder)
        {
            // The favourite toggle is shown only when the current tenant is the personal tenant.
            // Its heart icon reflects the favourite flag stored in the local database.
            if (App.TenantID == App.Personal_TenantId)
            {
                viewHolder.MyFavouriteLayout.Visibility = ViewStates.Visible;
                viewHolder.FavouriteToggle.SetImageResource(DBService.GetDB().isFavourite(product.ProductId)
                    ? Resource.Drawable.filled_heart
                    : Resource.Drawable.empty_heart);
            }
            else
            {
                viewHolder.MyFavouriteLayout.Visibility = ViewStates.Gone;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position, IList<Java.Lang.Object> payloads)
        {
            // The payload content is not inspected; any non-empty list refreshes just the
            // favourite and read or download views.
            if(payloads.Count > 0)
            {
                SetFavouriteStatus(_products[position], holder as LibraryCardHolder);
                SetReadDownloadStatus(_products[position], holder as LibraryCardHolder); 
            }
            else
            {
                OnBindViewHolder(holder, position);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // B2C mode inflates a different card layout, so OnBindViewHolder must work with both
            // layouts.
            return new LibraryCardHolder(LayoutInflater.From(parent.Context).Inflate(CommonUtils.GetInstance().IsB2C() ? Resource.Layout.library_card_with_download_status_only : Resource.Layout.library_card_2, parent, false), OnClick, _height);
        }

        private void LoadImage(Product product, LibraryCardHolder listHolder)
        {
            var drawable = _context.GetDrawable(Resource.Drawable.placeholder);
            var options = new RequestOptions();
            options.Error(drawable);
            options.Placeholder(drawable);
            options.Fallback(drawable);
            var url = CommonUtils.GetInstance().GetImageUrl(_width, _imageHeight, product.PreviewPath);
            Glide.With(_context).Load(url).Apply(options).Into(listHolder.CoverArt);
        }

        /// <summary>
        /// Downloaded items, and every item in B2C mode, show the Read button with text from
        /// GetButtonStatusForNoAssignment. A not-downloaded item shows the download icon. Any other
        /// status shows the "downloaded" drawable on the download control.
        /// </summary>
        private void SetReadDownloadStatus(Product product, LibraryCardHolder listHolder)
        {
            if (product.DownloadStatus == CommonUtils.DOWNLOAD_STATUS_DOWNLOADED 
                || CommonUtils.GetInstance().IsB2C())
            {
                listHolder.Download.Visibility = ViewStates.Gone;
                listHolder.Read.Visibility = ViewStates.Visible;
                listHolder.Read.Text = CommonUtils.GetInstance().GetButtonStatusForNoAssignment(product);
            }
            else if (product.DownloadStatus == CommonUtils.DOWNLOAD_STATUS_NOT_DOWNLOADED)
            {
                listHolder.Read.Visibility = ViewStates.Gone;
                listHolder.Download.Visibility = ViewStates.Visible;
                listHolder.Download.SetImageResource(Resource.Drawable.download);
            }
            else
            {
                listHolder.Read.Visibility = ViewStates.Gone;
                listHolder.Download.Visibility = ViewStates.Visible;
                listHolder.Download.SetImageResource(Resource.Drawable.downloaded);
            }
        }
    }
}
