using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Adapters;
using lorvora.Droid.Portal.Fragments;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;

namespace lorvora.Droid.Theme.One.Fragments
{
    /// <summary>
    /// Explore tab of the B2C app: banners, category pages and the site showcases, read from the
    /// offline database and rebuilt when a sync finishes. Product taps go to the base fragment;
    /// a banner button opens its link outside the app.
    /// </summary>
    public class B2CExploreFragment : IPCBaseFragment
    {
        private RecyclerView _recyclerView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_b2c_explore, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.b2c_explore_recycler);
            _recyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            SetAdapter();
        }

        private void SetAdapter()
        {
            List<Category> categories = DBService.GetDB().FetchSiteCategories() ?? new List<Category>();
            _recyclerView.SetAdapter(new ExploreAdapter(Context, DBService.GetDB().FetchSiteShowCases(), DBService.GetDB().FetchBanners(), this, ChildFragmentManager, categories));
        }

        public override void OnSyncNotificationReceived(string eventName, APIResponseStatus status, int count)
        {
            if (status == APIResponseStatus.SUCCESS && _recyclerView != null)
            {
                SetAdapter();
            }
        }

        public override void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            if (viewType == 6)
            {
                Banner banner = (Banner)obj;
                if (!string.IsNullOrEmpty(banner.BannerButtonUrl))
                {
                    StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(banner.BannerButtonUrl)));
                }
                return;
            }
            base.OnShelfItemClicked(obj, viewType, view);
        }
    }
}
