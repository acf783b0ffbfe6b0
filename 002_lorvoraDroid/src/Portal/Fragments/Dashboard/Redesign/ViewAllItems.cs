/*
 * Shows the full list of one dashboard assignment category in a grid, kept current from the local
 * database. GetInstance packs category, card type and color into the fragment arguments, and
 * OnCreate reads them back. OnViewCreated loads the matching assignments and passes that list to
 * the adapter. While the fragment is resumed, a local broadcast receiver delivers sync notices.
 * FetchDataAndUpdateUI then re-queries and changes the same list in place with Clear and AddRange,
 * followed by insert notifications or a full refresh. Progress changes and synced product details
 * redraw only the row whose AssignmentNumber matches the product's RelevantAssignmentId.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Interface;
using lorvora.Droid.Portal.Adapters.Redesign;
using lorvora.Droid.Receivers;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using Home = ZalnoFen.Model.Home;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using lorvora.Droid.Helpers;
using lorvora.Droid.Portal.ItemDecoration;
using Android.Content;
using AndroidX.LocalBroadcastManager.Content;
using ZalnoFen.offline;
using System.Linq;

namespace lorvora.Droid.Portal.Fragments.Dashboard.Redesign
{
    public class ViewAllItems : IPCBaseFragment
    {
        private RecyclerView _recyclerView;
        private AssignmentsListAdapter _viewAllAdapter;
        private int _columnCount;
        private lorvora.Droid.Helpers.ErrorLayoutHandler _errorLayoutHandler;
        private List<Assignment> _assignments;
        private int _colorId;
        private DashCategories _selectedCategory;
        private CourseCardTypes _courseType;
        private bool _receiverRegistered;
        /// <summary>
        /// Created once in OnCreate with this fragment, registered in OnResume and unregistered in
        /// OnPause.
        /// </summary>
        private SyncStatusReceiver _syncStatusReceiver;
        public static ViewAllItems GetInstance(DashCategories selectedCategory, CourseCardTypes cardTypes, int colorCode)
        {
            var fragment = new ViewAllItems();
            var bundle = new Bundle();
            bundle.PutInt(FragmentArgumentKeys.SELECTED_CAT, (int)selectedCategory);
            bundle.PutInt(FragmentArgumentKeys.CARD_TYPE, (int)cardTypes);
            bundle.PutInt(FragmentArgumentKeys.COLOR_CODE, colorCode);
            fragment.Arguments = bundle;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetParameters(Arguments);
            HasOptionsMenu = true;
            // The column count drives both the grid layout manager and the spacing calculation.
            _columnCount = Context.Resources.GetInteger(Resource.Integer.offline_collection_column_count);
            if (_syncStatusReceiver == null)
            {
                _syncStatusReceiver = new SyncStatusReceiver(this);
            }
        }

        private void SetParameters(Bundle bundle)
        {
            // Arguments are set only when the fragment comes from GetInstance; the stored ints are
            // cast back to their enums.
            _selectedCategory = (DashCategories)bundle.GetInt(FragmentArgumentKeys.SELECTED_CAT);
            _courseType = (CourseCardTypes)bundle.GetInt(FragmentArgumentKeys.CARD_TYPE);
            _colorId = bundle.GetInt(FragmentArgumentKeys.COLOR_CODE);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.view_all_item_fragment, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // Data is loaded before SetViewAdapter, which builds the adapter over _assignments.
            FetchOfflineData();

            SetupViewElements(view);
            SetRecyclerView();
            SetViewAdapter();
        }

        private void SetupViewElements(View view)
        {
            _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.dash_view_all_recycler);
            _errorLayoutHandler = new ErrorLayoutHandler(view.FindViewById(Resource.Id.included_errorlayout), _recyclerView, this, null);
        }

        private void SetRecyclerView()
        {
            _recyclerView.SetLayoutManager(new GridLayoutManager(Context, _columnCount));
            // Ten percent of the screen width is shared among columnCount + 1 gaps, and the true
            // flag includes the outer edges. For example, 1080 px and 2 columns give 108 / 3 = 36
            // px.
            int gridSpacing = (int)(Resources.DisplayMetrics.WidthPixels * 0.1 / (_columnCount + 1));
            _recyclerView.AddItemDecoration(new GridSpacingItemDecoration(_columnCount, gridSpacing, true));
        }

        private void SetViewAdapter()
        {
            _viewAllAdapter = new AssignmentsListAdapter(Context, _assignments, this, _selectedCategory);
            // The header and the view-all item type are switched off, leaving only assignment
            // cards.
            _viewAllAdapter.ToggleHeader(false);
            _viewAllAdapter.EnableViewAllItemType(false);
            _recyclerView.SetAdapter(_viewAllAdapter);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                // The Home item triggers the activity's back handling; the method still returns
                // false.
                Activity.OnBackPressed();
            }

            return false;
        }

        private void FetchOfflineData()
        {
            // COURSES_FOR_NEXT_TEN selects assignments ending within ten days; any other category
            // gets those due later.
            _assignments = _selectedCategory == DashCategories.COURSES_FOR_NEXT_TEN
                ? DBService.GetDB().FetchAssignmentsEndingInTenDays(_courseType)
                : DBService.GetDB().FetchAssignmentsPostTenDays(_courseType);
        }

        public override void UpdateSyncedProductDetails(Home.Product product)
        {
            UpdateItem(product);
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
        }

        private void RegisterSyncReceiver()
        {
            // The flag prevents a second registration; UnregisterSyncReceiver clears it every time
            // it runs.
            if (!_receiverRegistered)
            {
                _receiverRegistered = true;
                var filter = new IntentFilter();
                filter.AddAction("com.dorvanor.ipchealth.assignments_sync_broadcast");
                LocalBroadcastManager.GetInstance(Context).RegisterReceiver(_syncStatusReceiver, filter);
            }
        }

        private void UnregisterSyncReceiver()
        {
            _receiverRegistered = false;
            LocalBroadcastManager.GetInstance(Context).UnregisterReceiver(_syncStatusReceiver);
        }

        public override void OnSyncNotificationReceived(string eventName, APIResponseStatus status, int count)
        {
            // Only the assignments sync action with at least one changed item triggers a reload;
            // other actions and zero counts are ignored.
            if (string.Equals(eventName, "com.dorvanor.ipchealth.assignments_sync_broadcast") && count > 0)
            {
                FetchDataAndUpdateUI();
            }
        }

        private void FetchDataAndUpdateUI()
        {
            // The query, the comparison and the adapter notifications all run on the UI thread.
            Activity.RunOnUiThread(() =>
            {
                List<Assignment> newItems = _selectedCategory == DashCategories.COURSES_FOR_NEXT_TEN
                     ? DBService.GetDB().FetchAssignmentsEndingInTenDays(_courseType)
                     : DBService.GetDB().FetchAssignmentsPostTenDays(_courseType);
                var unsyncedItemIndex = new List<int>();
                // Walks the new list with a second pointer into the old one, recording each new
                // item that does not equal the next old item as an insertion. For example, old
                // [A,B] and new [A,X,B] record index 1. Then 3 - 1 = 2 matches the old count, so
                // only NotifyItemInserted(1) is sent.
                for (int newItemIndex = 0, oldItemIndex = 0; newItemIndex < newItems.Count; newItemIndex++)
                {
                    if (oldItemIndex < _assignments.Count)
                    {
                        if (newItems[newItemIndex].Equals(_assignments[oldItemIndex]))
                        {
                            oldItemIndex++;
                        }
                        else
                        {
                            unsyncedItemIndex.Add(newItemIndex);
                        }
                    }
                    else
                    {
                        // Once the old list is used up, every remaining new item counts as
                        // inserted.
                        unsyncedItemIndex.Add(newItemIndex);
                    }
                }
                // The list is replaced before the notifications so the adapter sees the final
                // contents; if any old item is missing, the whole list is refreshed instead.
                bool itemsRemoved = newItems.Count - unsyncedItemIndex.Count != _assignments.Count;
                _assignments.Clear();
                _assignments.AddRange(newItems);
                if (itemsRemoved)
                {
                    _viewAllAdapter.NotifyDataSetChanged();
                    return;
                }
                foreach (var index in unsyncedItemIndex)
                {
                    // Indices are ascending positions in the final list, so notifying them in
                    // order keeps each position valid.
                    _viewAllAdapter.NotifyItemInserted(index);
                }
            });
        }

        public override void OnShelfItemClicked(Object obj, int viewType, object view = null)
        {

            // Clicks on anything other than an Assignment are ignored.
            if (!(obj is Assignment assignment))
            {
                return;
            }

            Home.Product product = DBService.GetDB().GetProduct(assignment.ProductId);
            // With no local product, the message depends on whether the all-products sync is still
            // in progress; nothing opens.
            if (product == null)
            {
                if (Sync.ALL_PRODUCTS_SYNC_STATUS == SyncStatus.IN_PROGRESS)
                {
                    Toast.MakeText(Context, Resources.GetString(Resource.String.product_syncing), ToastLength.Short).Show();
                }
                else
                {
                    Toast.MakeText(Context, Resources.GetString(Resource.String.no_data_from_server), ToastLength.Short).Show();
                }
                return;
            }
            // For view type 2, view is replaced by a Bundle holding the section id and the
            // assignment number. The section id is the int passed as view, or 0 when view was not
            // an int.
            if (viewType == 2)
            {
                var bundle = new Bundle();
                bundle.PutInt("sectionId", view is int ? (int)view : 0);
                bundle.PutInt("assignmentId", assignment.AssignmentNumber);
                view = bundle;
            }

            // The base handler receives the product looked up above, not the assignment.
            base.OnShelfItemClicked(product, viewType, view);
        }

        protected override void UpdateCardForProgressChange(int productId, bool sort)
        {
            // Re-reads the product so the row is redrawn from the current database state.
            Home.Product updatedProduct = DBService.GetDB().GetProduct(productId);
            UpdateItem(updatedProduct);

        }
        private void UpdateItem(Home.Product product)
        {
            // Linear search for the first assignment tied to the product; with no match the method
            // returns without notifying the adapter.
            int idx = 0;
            for (; idx < _assignments.Count; idx++)
            {
                if (_assignments[idx].AssignmentNumber == product.RelevantAssignmentId)
                {
                    break;
                }
            }
            if (idx >= _assignments.Count)
            {
                return;
            }

            _viewAllAdapter.NotifyItemChanged(idx);
        }
    }
}
