/*
 * Shows the products of one category, read from the local database, in a recycler view that the
 * user can switch between a grid and a list. The category id travels in the fragment arguments
 * from GetInstance to OnCreate, which also works out the column count, item width and spacing from
 * the screen. While the fragment is resumed, a local broadcast receiver listens for product sync
 * events. Each event that reports new rows rereads the database and tells the adapter which
 * positions were inserted. An error view shows loading, failure or a general message while no
 * products are held.
 */
using System;
using System.Collections.Generic;
using AndroidX.Core.Content;
using AndroidX.LocalBroadcastManager.Content;
using AndroidX.RecyclerView.Widget;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using ZalnoFen;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using Newtonsoft.Json;
using lorvora.Droid;
using lorvora.Droid.Helpers;
using lorvora.Droid.Portal.Adapters;
using lorvora.Droid.Portal.ItemDecoration;
using lorvora.Droid.Receivers;
using lorvora.Droid.Theme.One.Activity;

namespace lorvora.Droid.Portal.Fragments
{
    public class GalleryFragment : IPCBaseFragment
    {
        private RecyclerView _recyclerView;
        private ProductGalleryAdapter _productGalleryAdapter;
        private int _columnCount;
        private int _itemWidth;
        private int _categoryId;
        /// <summary>
        /// True for the grid layout and false for the list; toggled from the options menu and read
        /// by SetAdapter.
        /// </summary>
        private bool _stateOfGrid = true;
        private ErrorLayoutHandler _errorLayoutHandler;
        private JsonSerializerSettings settingsJson;
        /// <summary>
        /// Products for the category, null until the database returns a list;
        /// SetErrorProgressStatus and FetchProductsAndUpdateUI treat null as nothing loaded yet.
        /// </summary>
        private List<Product> _products;
        private int _spacing;
        /// <summary>
        /// Prevents the same receiver from being registered twice; cleared on unregister.
        /// </summary>
        private bool _receiverRegistered;
        private SyncStatusReceiver _syncStatusReceiver;

        /// <summary>
        /// Stores the category id in the argument bundle rather than a field, because Android keeps
        /// a fragment's arguments when it recreates the fragment; OnCreate reads it back through
        /// SetParameters.
        /// </summary>
        public static GalleryFragment GetInstance(int categoryId)
        {
            var fragment = new GalleryFragment();
            var bundle = new Bundle();
            bundle.PutInt(FragmentArgumentKeys.CATEGORY_ID, categoryId);
            fragment.Arguments = (bundle);
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetParameters(Arguments);
            HasOptionsMenu = true;
            CalcualteViewDimensions();
            settingsJson = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
            // The receiver is built once per fragment instance, then registered on resume and
            // unregistered on pause.
            if (_syncStatusReceiver == null)
            {
                _syncStatusReceiver = new SyncStatusReceiver(this);
            }
        }

        private void SetParameters(Bundle bundle)
        {
            _categoryId = bundle.GetInt(FragmentArgumentKeys.CATEGORY_ID);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_gallery, container, false);
        }

        /// <summary>
        /// Order matters here. The products are read before the adapter is built from them, and the
        /// views must be found before SetAdapter and SetErrorProgressStatus use _recyclerView and
        /// _errorLayoutHandler.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            FetchOfflineContent();
            SetupViewElements(view);
            SetAdapter();
            SetErrorProgressStatus();
        }

        public override void OnPause()
        {
            base.OnPause();
            UnregisterSyncReceiver();
        }

        public override void OnResume()
        {
            base.OnResume();
            RegisterSyncReceiver();
            // The database is checked again on resume unless both product syncs are still running
            // (their next broadcasts refetch), because broadcasts sent while paused were missed
            // once the receiver was unregistered.
            if (Sync.ALL_PRODUCTS_SYNC_STATUS != ZalnoFen.Enumerations.SyncStatus.IN_PROGRESS ||
                !Object.Equals(Sync.INSTITUTION_PRODUCTS_SYNC_STATUS, ZalnoFen.Enumerations.SyncStatus.IN_PROGRESS))
            {
                FetchProductsAndUpdateUI();
            }
        }

        private void RegisterSyncReceiver()
        {
            if (!_receiverRegistered)
            {
                _receiverRegistered = true;
                IntentFilter intentFilter = new IntentFilter();
                intentFilter.AddAction(Sync.PRODUCTS_SYNC_BROADCAST_EVENT);
                intentFilter.AddAction(Sync.INSTUTIONPRODUCTS_SYNC_BROADCAST_EVENT);
                LocalBroadcastManager.GetInstance(this.Context).RegisterReceiver(_syncStatusReceiver, intentFilter);
            }
        }

        private void UnregisterSyncReceiver()
        {
            _receiverRegistered = false;
            LocalBroadcastManager.GetInstance(this.Context).UnregisterReceiver(_syncStatusReceiver);
        }

        /// <summary>
        /// Items share 90% of the screen width, and the other 10% is split into columnCount + 1
        /// gaps. For a 1000 px wide screen and 2 columns, the item width is 900 / 2 = 450 and the
        /// spacing is (int)(100 / 3) = 33. The scaled width is truncated to int before the integer
        /// division by the column count.
        /// </summary>
        private void CalcualteViewDimensions()
        {
            _columnCount = Resources.GetInteger(Resource.Integer.no_of_columns);
            DisplayMetrics metrics = Resources.DisplayMetrics;
            _itemWidth = (int) (0.9f*metrics.WidthPixels)/_columnCount;
            _spacing = (int) (metrics.WidthPixels*0.1/(_columnCount + 1));
        }

        private void SetupViewElements(View view)
        {
            _recyclerView = view.FindViewById(Resource.Id.gallery_recycler_view) as RecyclerView;
            _errorLayoutHandler = new ErrorLayoutHandler(view.FindViewById(Resource.Id.common_error_view), _recyclerView,
                this, null);
        }

        private void SetGridRecyclerView()
        {
            _recyclerView.AddItemDecoration(new GridSpacingItemDecoration(_columnCount, _spacing, true));
            _recyclerView.SetLayoutManager(new GridLayoutManager(Context, _columnCount));
        }

        private void SetListRecyclerView()
        {
            var itemDecorator = new DividerItemDecoration(Context, DividerItemDecoration.Vertical);
            itemDecorator.Drawable = ContextCompat.GetDrawable(Context, Resource.Drawable.list_divider);
            _recyclerView.AddItemDecoration(itemDecorator);

            _recyclerView.SetLayoutManager(new LinearLayoutManager(Context));
        }

        /// <summary>
        /// Only the first decoration is removed. Because SetAdapter removes one and adds one on
        /// each call, at most one decoration stays attached.
        /// </summary>
        private void RemoveExistingItemDecoration()
        {
            if (_recyclerView.ItemDecorationCount > 0)
            {
                _recyclerView.RemoveItemDecorationAt(0);
            }
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.menu_profile, menu);
            menu.RemoveItem(Resource.Id.action_profile);
        }

        /// <summary>
        /// The action_profile item toggles between grid and list: it flips _stateOfGrid, shows the
        /// icon of the other mode and rebuilds the adapter. The method returns false for every
        /// item.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    Activity.OnBackPressed();
                    break;
                case Resource.Id.action_profile:
                {
                    if (_stateOfGrid)
                    {
                        _stateOfGrid = false;
                        item.SetIcon(Resource.Drawable.grid_view_mode);
                        SetAdapter();
                    }
                    else
                    {
                        _stateOfGrid = true;
                        item.SetIcon(Resource.Drawable.list_view_mode);
                        SetAdapter();
                    }
                    break;
                }
                case Resource.Id.action_search:
                {
                    Intent intent = new Intent(Context, typeof (SearchActivity));
                    Context.StartActivity(intent);
                    break;
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the layout manager, decoration and adapter for the current mode, so it runs
        /// both when the view is created and on each mode switch. The adapter receives the current
        /// list, the mode flag and the computed item width.
        /// </summary>
        private void SetAdapter()
        {
            RemoveExistingItemDecoration();
            if (_stateOfGrid)
            {
                SetGridRecyclerView();
            }
            else
            {
                SetListRecyclerView();
            }
            _productGalleryAdapter = new ProductGalleryAdapter(Context, _products, _stateOfGrid, _itemWidth, this, false);
            _recyclerView.SetAdapter(_productGalleryAdapter);
        }

        /// <summary>
        /// Starts a sync through CommonUtils and then refreshes the error view from the current
        /// sync statuses.
        /// </summary>
        public override void FetchDataFromCloud()
        {
            CommonUtils.GetInstance().InitiateSync();
            SetErrorProgressStatus();
        }

        private void FetchOfflineContent()
        {
            _products = DBService.GetDB().FetchProductsForCategoryId(_categoryId, false);
        }

        /// <summary>
        /// Searches linearly by ProductId for the first matching position. When nothing matches,
        /// the loop ends with index equal to the count and nothing is notified. Only the matching
        /// row is redrawn, and SetAdapter must have run first so that the adapter exists.
        /// </summary>
        private void UpdateProductIndexItem(Product product)
        {
            if (_products == null)
            {
                return;
            }

            //Find Index of the product that matches product that needs to be updated.
            int index = 0;
            int totalSize = _products.Count;
            for (index = 0; index < totalSize; index++)
            {
                if (_products[index].ProductId == product.ProductId)
                {
                    break;
                }
            }
            //recyclerview with the matching index
            if (index >= totalSize)
            {
                return;
            }
            _productGalleryAdapter.NotifyItemChanged(index);
        }

        public override void UpdateSyncedProductDetails(Product product)
        {
            UpdateProductIndexItem(product);
        }

        /// <summary>
        /// Checks run in order of priority. Any held list, even an empty one, counts as success.
        /// Otherwise any sync in progress shows loading, and otherwise any failed sync shows an
        /// internal error. Otherwise the general message shows only when all three syncs are
        /// cancelled. Any other mix of statuses leaves the error view as it was.
        /// </summary>
        private void SetErrorProgressStatus()
        {
            if (_products != null)
            {
                _errorLayoutHandler.HanldeAPIResponse(ZalnoFen.Enumerations.APIResponseStatus.SUCCESS, false);
                return;
            }
            if (_products == null)
            {
                if (Sync.CATEGORY_SYNC_STATUS == ZalnoFen.Enumerations.SyncStatus.IN_PROGRESS
                    || Sync.ALL_PRODUCTS_SYNC_STATUS == ZalnoFen.Enumerations.SyncStatus.IN_PROGRESS ||
                    Object.Equals(Sync.INSTITUTION_PRODUCTS_SYNC_STATUS, ZalnoFen.Enumerations.SyncStatus.IN_PROGRESS))
                {
                    _errorLayoutHandler.HandleAPILoad();
                    return;
                }
            }
            if (_products == null)
            {
                if (Sync.CATEGORY_SYNC_STATUS == ZalnoFen.Enumerations.SyncStatus.FAILED
                    || Sync.ALL_PRODUCTS_SYNC_STATUS == ZalnoFen.Enumerations.SyncStatus.FAILED ||
                    Object.Equals(Sync.INSTITUTION_PRODUCTS_SYNC_STATUS, ZalnoFen.Enumerations.SyncStatus.FAILED))
                {
                    _errorLayoutHandler.HanldeAPIResponse(ZalnoFen.Enumerations.APIResponseStatus.INTERNAL_ERROR, false);
                    return;
                }
            }
            if (_products == null && Sync.CATEGORY_SYNC_STATUS == ZalnoFen.Enumerations.SyncStatus.CANCELLED
                     &&
                     Sync.ALL_PRODUCTS_SYNC_STATUS == ZalnoFen.Enumerations.SyncStatus.CANCELLED &&
                     Object.Equals(Sync.INSTITUTION_PRODUCTS_SYNC_STATUS,
                         ZalnoFen.Enumerations.SyncStatus.CANCELLED))
            {
                _errorLayoutHandler.HandleGeneralMessage(Resources.GetString(Resource.String.general_message));
            }
        }

        /// <summary>
        /// Acts only on the two product sync events, and only when they report a positive count;
        /// other events and zero counts are ignored.
        /// </summary>
        public override void OnSyncNotificationReceived(string eventName, ZalnoFen.Enumerations.APIResponseStatus status,
            int count)
        {
            if (!String.Equals(eventName, ZalnoFen.Sync.PRODUCTS_SYNC_BROADCAST_EVENT) &&
                !String.Equals(eventName, ZalnoFen.Sync.INSTUTIONPRODUCTS_SYNC_BROADCAST_EVENT))
            {
                return;
            }
            else if (count <= 0)
            {
                return;
            }
            FetchProductsAndUpdateUI();
        }

        /// <summary>
        /// The database read and all list changes run inside the UI-thread action, so this method
        /// touches _products and the adapter only from that thread. A null read leaves everything
        /// unchanged.
        /// </summary>
        private void FetchProductsAndUpdateUI()
        {
            Activity.RunOnUiThread(() =>
            {
                List<Product> tempProducts = DBService.GetDB().FetchProductsForCategoryId(_categoryId, false);
                if (tempProducts == null)
                {
                    return;
                }
                // A view built while the database held no rows has no list to grow, so the rows
                // read now become the list and the adapter and error view are set up again.
                if (_products == null)
                {
                    _products = tempProducts;
                    SetAdapter();
                    SetErrorProgressStatus();
                    return;
                }
                // Only growth is handled; a read with the same or fewer rows leaves the list and
                // the adapter untouched. The walk assumes the old rows appear in the new read in
                // the same order. It marks as inserted each new row that does not match the next
                // old one by Product.Equals. Example: for old [A, C] and new [A, B, C, D], A
                // matches, B is marked at 1, C matches, and D is marked at 3 once all old rows are
                // used.
                if (tempProducts.Count > _products.Count)
                {
                    List<int> insertedProductIndex = new List<int>();
                    int j = 0;
                    for (int i = 0; i < tempProducts.Count; ++i)
                    {
                        if (j < _products.Count && tempProducts[i].Equals(_products[j]))
                        {
                            ++j;
                        }
                        else
                        {
                            insertedProductIndex.Add(i);
                        }
                    }

                    // The existing list object is refilled in place rather than replaced, and then
                    // the inserted positions are notified.
                    _products.Clear();
                    _products.AddRange(tempProducts);

                    foreach (int position in insertedProductIndex)
                    {
                        _productGalleryAdapter.NotifyItemInserted(position);
                    }
                }
            });
        }
    }
}
