/*
 * Lists the leaderboard stored in the local database. The stored JSON is read into LeaderBoard
 * entries and bound to LeaderBoardDetailsAdapter along with the screen width in pixels. When
 * nothing parses or the list is empty, ErrorLayoutHandler shows a message in place of the list and
 * no adapter is set.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Helpers;
using lorvora.Droid.Portal.Adapters.Redesign;
using ZalnoFen.Model.Dashboard;
using ZalnoFen.offline;
using Newtonsoft.Json;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace lorvora.Droid.Portal.Activities
{
    /// <summary>
    /// The whole leaderboard cached by the dashboard, one card per learner; a message takes the
    /// list's place when nothing is cached.
    /// </summary>
    [Activity(Label = "", Theme = "@style/Theme.BookShelf", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LeaderBoardDetailsActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_leader_board_details);

            SetSupportActionBar(FindViewById<Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            RecyclerView leaderView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            List<LeaderBoard> leaderBoardData = FetchDataFromDB();
            // A null result (parse failure or missing record) and an empty list are handled alike.
            if (leaderBoardData == null || leaderBoardData.Count == 0)
            {
                new ErrorLayoutHandler(FindViewById(Resource.Id.errorLayout), leaderView, null, null).HandleGeneralMessage(Resources.GetString(Resource.String.javascript_ip_no_shelf_items));
                return;
            }
            leaderView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            // The adapter gets the display width in pixels, for example 1080 on a phone 1080
            // pixels wide.
            leaderView.SetAdapter(new LeaderBoardDetailsAdapter(this, Resources.DisplayMetrics.WidthPixels, leaderBoardData));
        }

        /// <summary>
        /// Null when nothing is cached or the cached text does not parse.
        /// </summary>
        private List<LeaderBoard> FetchDataFromDB()
        {
            try
            {
                // Null values and JSON members with no matching property are skipped instead of
                // failing the parse.
                var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling.Ignore };
                // Any exception, including the NullReferenceException if FetchAllLeaderDetails
                // returns null, is turned into null by the catch.
                return JsonConvert.DeserializeObject<List<LeaderBoard>>(DBService.GetDB().FetchAllLeaderDetails().data, settings);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public override bool OnSupportNavigateUp()
        {
            // The up arrow behaves like back.
            OnBackPressed();
            return true;
        }
    }
}
