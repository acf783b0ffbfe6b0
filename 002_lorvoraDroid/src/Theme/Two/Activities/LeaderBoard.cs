/*
 * Shows a portrait leaderboard screen: it reads stored leaderboard JSON from the local database
 * and deserializes it into a list. It then either fills a vertical RecyclerView through
 * LeaderBoardAdapter or shows a general no-items message through ErrorLayoutHandler. OnCreate must
 * load the data before SetViewElements runs, because SetViewElements picks between the list and
 * the message by checking whether the data is null or empty.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using lorvora.Droid.Helpers;
using lorvora.Droid.Portal.ItemDecoration;
using lorvora.Droid.Theme.Two.Adapters;
using ZalnoFen.Model.Dashboard;
using ZalnoFen.offline;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;


namespace lorvora.Droid.Theme.Two.Activities
{
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = Android.Views.SoftInput.StateHidden, Theme = "@style/Theme.BookShelf")]
    public class LeaderBoard : AndroidX.AppCompat.App.AppCompatActivity
    {
        private ErrorLayoutHandler _errorLayoutHandler;
        private RecyclerView _leaderView;
        private Toolbar _toolbar;
        private LeaderBoardAdapter _adapter;
        private List<ZalnoFen.Model.Dashboard.LeaderBoard> _leaderBoardData;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.leader_board);
            SetupToolbar();
            FetchDataFromDB();            
            SetViewElements();
        }

        private void SetupToolbar()
        {
            _toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(_toolbar);
            // Shows a back arrow in the toolbar; OnSupportNavigateUp handles taps on it.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowTitleEnabled(true);
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.abc_ic_ab_back_material);
        }

        private void SetViewElements()
        {
            _errorLayoutHandler = new ErrorLayoutHandler(FindViewById(Resource.Id.errorLayout), _leaderView, null, null);
            // A failed load leaves the list null, so it reaches this message the same way an empty
            // result does.
            if (_leaderBoardData == null || _leaderBoardData.Count == 0)
            {
                _errorLayoutHandler.HandleGeneralMessage(Resources.GetString(Resource.String.javascript_ip_no_shelf_items));
                return;
            }

            _leaderView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            _leaderView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            // Item spacing comes from the feed_space dimension, converted to pixels and truncated
            // to an int.
            var itemDecoration = (int)Resources.GetDimension(Resource.Dimension.feed_space);
            _leaderView.AddItemDecoration(new EqualSpacingItemDecoration(itemDecoration, 3));


            if (_leaderBoardData != null)
            {
                _adapter = new LeaderBoardAdapter(this, _leaderBoardData);
                _leaderView.SetAdapter(_adapter);
            }
        }
        private void FetchDataFromDB()
        {
            try
            {
                // JSON nulls leave the property defaults in place and unknown fields are skipped,
                // so stored rows with extra or absent keys still parse.
                var settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };
                var dbResponse = DBService.GetDB().FetchAllLeaderDetails();

                // An exception from the database call or from parsing is swallowed and leaves
                // _leaderBoardData unset.
                _leaderBoardData = (JsonConvert.DeserializeObject<List<ZalnoFen.Model.Dashboard.LeaderBoard>>(dbResponse.data, settings));
            }
            catch (Exception e)
            {

            }
        }

        public override bool OnSupportNavigateUp()
        {
            // The up arrow behaves like the system back button; returning true marks the event
            // handled.
            OnBackPressed();
            return true;
        }
    }
}
