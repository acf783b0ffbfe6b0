/*
 * Shows a grid of library products read from the local database: the subscription query for the
 * personal tenant and the library query for any other tenant. LoadProducts builds a fresh adapter
 * on each call, and every refresh goes through it: a sync notification, a synced product update,
 * or a successful favourite toggle. Subclasses can override FetchProducts and EmptyTextId to reuse
 * the grid with another product source and another empty message. A favourite toggle runs a sync
 * command whose callback moves back to the UI thread before it touches views.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Fragments;
using lorvora.Droid.Theme.Two.Adapters;
using ZalnoFen;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using ZalnoFen.ViewModel;

namespace lorvora.Droid.Theme.Two.Fragments
{
    /// <summary>
    /// Dashboard library tab: a grid of the tenant's library products. Card taps go to the base
    /// fragment, the heart toggles the favourite, and the grid is read again after a sync, a
    /// download change or a favourite change.
    /// </summary>
    public class Library : IPCBaseFragment
    {
        private RecyclerView _recyclerView;
        private TextView _emptyText;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_library, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.library_recycler);
            _emptyText = view.FindViewById<TextView>(Resource.Id.library_empty_text);
            // The text is read through the virtual property, so a subclass's message is the one
            // shown.
            _emptyText.Text = Resources.GetString(EmptyTextId);
            _recyclerView.SetLayoutManager(new GridLayoutManager(Context, Resources.GetInteger(Resource.Integer.no_of_columns)));
            LoadProducts();
        }

        protected virtual int EmptyTextId => Resource.String.library_empty;

        /// <summary>
        /// The personal tenant's library is the products of the learner's subscriptions.
        /// </summary>
        protected virtual List<Product> FetchProducts()
        {
            return App.TenantID == App.Personal_TenantId ? DBService.GetDB().FetchB2CLibraryProducts() : DBService.GetDB().FetchLibraryProducts();
        }

        /// <summary>
        /// Cards share the screen width by the column count and keep the shelf's 1.61 height ratio.
        /// </summary>
        private void LoadProducts()
        {
            // Sync and favourite callbacks can arrive before OnViewCreated has set the views. They
            // are ignored then, because OnViewCreated loads the grid anyway.
            if (_recyclerView == null)
            {
                return;
            }
            List<Product> products = FetchProducts() ?? new List<Product>();
            // Example: a 1080 px wide screen with 3 columns gives cards 360 px wide and 579 px
            // tall (360 × 1.61 = 579.6, truncated by the int cast).
            int width = Resources.DisplayMetrics.WidthPixels / Resources.GetInteger(Resource.Integer.no_of_columns);
            _recyclerView.SetAdapter(new LibraryAdapter(Context, products, this, width, (int)(width * 1.61f)));
            _emptyText.Visibility = products.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void OnSyncNotificationReceived(string eventName, APIResponseStatus status, int count)
        {
            LoadProducts();
        }

        public override void UpdateSyncedProductDetails(Product product)
        {
            LoadProducts();
        }

        public override void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            // The heart reports this click type. It is handled here and never reaches the base
            // fragment.
            if (viewType == (int)Utils.ClickType.FavouriteToggleClick)
            {
                ToggleFavourite((Product)obj);
                return;
            }
            base.OnShelfItemClicked(obj, viewType, view);
        }

        private void ToggleFavourite(Product product)
        {
            Utils.ShowProgressDialog(Activity, Resources.GetString(Resource.String.updating_caption));
            ToggleFavouriteSyncCommand command = new ToggleFavouriteSyncCommand() { id = product.ProductId };
            // The progress dialog is cancelled first, whatever the status. View work is posted
            // through RunOnUiThread, and the null check on Activity drops it when the fragment is
            // no longer attached.
            command.toggleFavouriteCallbackListener = (status, data, productId) =>
            {
                Utils.CancelProgressDialog();
                if (status == APIResponseStatus.SUCCESS)
                {
                    // The favourite change is published for other screens before this grid
                    // reloads.
                    App.PublishEvent.PublishFavouriteChange();
                }
                Activity?.RunOnUiThread(() =>
                {
                    if (status == APIResponseStatus.SUCCESS)
                    {
                        LoadProducts();
                    }
                    else
                    {
                        // On failure, data carries the message shown in the toast.
                        Toast.MakeText(Context, data, ToastLength.Short).Show();
                    }
                });
            };
            new toggleFavouriteViewModel().Execute(command);
        }
    }
}
