/*
 * Drives the app's home, explore, search and gallery screens through the shared device fixture and
 * checks the text each screen dumps. Each test signs in, sends commands through Run, which returns
 * the screen as text, and asserts on lines of that text or on the activity on top. Each test signs
 * out at its end, so the next test in the Device collection starts from a known session. Tests
 * that change shared state, such as the exclude-list document, the network, or the server's
 * products and categories, put it back in a finally block.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Android.Content;
using Android.StandIn;
using lorvora.Droid.Portal.Activities;
using lorvora.Droid.Theme.One.Activity;
using lorvora.Droid.Theme.One.Fragments;
using Xunit;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.offline;

namespace lorvora.Droid.Tests.Jobs
{
    /// <summary>Home, the B2B and B2C explore screens with their pages, the category gallery and search, driven on the
    /// device as a user would: asha of Northwind (B2B) or meera of the personal tenant (B2C).</summary>
    [Collection("Device")]
    public class ExploreTests
    {
        /// <summary>
        /// The exclude-list document written back after a test changes it: the announcement is off,
        /// enable is 0, and the product, banner and category lists are empty.
        /// </summary>
        const string DefaultExcludeList = "{\"enable\": 0, \"resync_version\": 0, \"show_calrabex\": false, \"product\": [], \"banners\": [], \"category\": []}";

        /// <summary>
        /// One fixture serves every test in the Device collection, so whatever screen or session a
        /// test leaves behind is what the next test finds.
        /// </summary>
        readonly DeviceFixture device;

        public ExploreTests(DeviceFixture device)
        {
            this.device = device;
        }

        /// <summary>
        /// Regex.Escape makes quotes, brackets and dots in text match literally. No match gives 0,
        /// and overlapping occurrences are not counted twice.
        /// </summary>
        static int Count(string screen, string text)
        {
            return Regex.Matches(screen, Regex.Escape(text)).Count;
        }

        /// <summary>The number of items of each list with the id on the screen.</summary>
        static int[] Items(string screen, string listId)
        {
            // The leading space keeps an id such as row from matching the end of a longer id.
            // listId is used as a pattern, not escaped. A screen holding " rcvCategory items=4"
            // and then " rcvCategory items=2" gives [4, 2] in screen order, and none gives an
            // empty array.
            return Regex.Matches(screen, " " + listId + " items=(\\d+)").Select(m => int.Parse(m.Groups[1].Value)).ToArray();
        }

        [Fact]
        public void HomeOpensOnTheDashboardTabAndItsTabsAndSearchOpenTheirScreens()
        {
            string home = device.SignIn("asha", "wait 1000");
            Assert.Contains("BottomNavigationItemView dashboard \"Home\" [x]", home);
            Assert.Contains("BottomNavigationItemView explore \"Explore\"", home);
            Assert.Contains("BottomNavigationItemView downloads \"Downloads\"", home);
            Assert.Contains("TextView dashboard_username \"Welcome Asha\"", home);

            // Each tab click is checked on the screen it returns, and the tour ends back on Home,
            // whose search icon is clicked next.
            Assert.Contains("TextView downloads_empty_text", device.Run("click downloads"));
            Assert.Contains("ViewPager pagerExplore", device.Run("click explore"));
            Assert.Contains("BottomNavigationItemView dashboard \"Home\" [x]", device.Run("click dashboard"));
            string search = device.Run("click imgSearchIcon");
            // Run has returned by this point, so the newly started search activity is already on
            // top.
            Assert.IsType<SearchActivity>(Host.TopActivity);
            Assert.Contains("EditText search_src_text \"\" hint=\"Search\"", search);
            device.SignOut();
        }

        /// <summary>Nobody signed in: a link whose address holds "/dashboard" opens the Dashboard tab, any other the
        /// Explore tab without the Downloads tab.</summary>
        [Theory]
        [InlineData("https://lorvora.test/app/Dashboard", "dashboard \"Home\" [x]", true)]
        [InlineData("https://lorvora.test/app/courses", "explore \"Explore\" [x]", false)]
        public void ADeepLinkChoosesTheTab(string link, string chosen, bool downloads)
        {
            // Signing out first makes the link arrive with nobody signed in, which the Login
            // button check relies on.
            device.SignOut();
            // Starts BookshelfActivity on the main thread with the link as its intent data. The
            // first case's address has /Dashboard with a capital D and still opens the Home tab.
            device.Session.OnMain(() => Host.StartActivity(Host.TopActivity, new Intent(Host.TopActivity, typeof(BookshelfActivity)).SetData(Android.Net.Uri.Parse(link))));
            string screen = device.Session.Screen();
            Assert.Contains("BottomNavigationItemView " + chosen, screen);
            // Equal rather than Contains, so the second case also proves that the Downloads tab is
            // absent.
            Assert.Equal(downloads, screen.Contains("BottomNavigationItemView downloads"));
            Assert.Contains("Button btnLogin", screen);
            device.Run("back");
            device.SignOut();
        }

        /// <summary>The exclude-list document asks for the announcement: it shows once in the session, and the
        /// document is kept as the app's exclude data.</summary>
        [Fact]
        public void TheExcludeListDocumentShowsTheAnnouncementOnce()
        {
            device.SignIn("asha", "wait 1000");
            // Cleared so the announcement can show even if an earlier test already showed it in
            // this session.
            App.CalraBexPopupShown = false;
            try
            {
                // Publishes a document with show_calrabex true and one product id. The app answers
                // with the dialog and stores the document in App.ExcludeDataModel.
                string shown = device.Run("firestore excludelist/android {\"enable\": 1, \"resync_version\": 0, \"show_calrabex\": true, \"product\": [507], \"banners\": [], \"category\": []}");
                Assert.Contains("== dialog \"Announcement\" message=\"You can access your products via MedLern.\" positive=\"Close\"", shown);
                Assert.True(App.ExcludeDataModel.show_calrabex);
                Assert.Equal(new[] { 507 }, App.ExcludeDataModel.product);

                Assert.DoesNotContain("== dialog", device.Run("button positive"));
                // A second document that still asks for the announcement must show no dialog,
                // because it has already shown in this session.
                Assert.DoesNotContain("== dialog", device.Run("firestore excludelist/android {\"enable\": 1, \"resync_version\": 0, \"show_calrabex\": true, \"product\": [], \"banners\": [], \"category\": []}"));
            }
            finally
            {
                // Restoring the default leaves later tests with no announcement and nothing
                // excluded.
                device.Run("firestore excludelist/android " + DefaultExcludeList);
                device.SignOut();
            }
        }

        [Fact]
        public void ExploreShowsBannersCategoriesAndRowsAndOpensTheirPages()
        {
            device.SignIn("asha", "wait 1000");
            string explore = device.Run("click explore");
            // The fragment manager is read on the main thread. For this B2B user the container
            // holds ExploreFragment.
            device.Session.OnMain(() => Assert.IsType<ExploreFragment>(((BookshelfActivity)Host.TopActivity).SupportFragmentManager.FindFragmentById(Resource.Id.container)));
            // The pager named pager starts on page 0 of its 3 pages.
            Assert.Contains("ViewPager pager page=0/3", explore);
            Assert.Contains("TextView title \"Mandatory training\"", explore);
            Assert.Contains("TextView txt_introduction_title \"Recommended\"", explore);
            Assert.Contains("TextView txt_soft_skills_2_title \"Professional Development\"", explore);
            Assert.Contains("TextView txtContent \"Clinical answers\"", explore);
            // Two products on each shown page of the content rows (ContentFragment, SubContentFragment, SubContentFragment2).
            Assert.Equal(3, Count(explore, "TextView txt_first_title"));
            Assert.Equal(3, Count(explore, "TextView txt_second_title"));

            // See all opens ExploreListActivity. Each of its four tabs is then selected in turn.
            string list = device.Run("click lnrExploreCategoriesSeeAll");
            Assert.IsType<ExploreListActivity>(Host.TopActivity);
            for (int tab = 0; tab < 4; tab++)
            {
                // On each tab, every rcvCategory list must hold at least two items, and the
                // message names the tab that fails.
                int[] rows = Items(device.Run("item tabs " + tab), "rcvCategory");
                Assert.NotEmpty(rows);
                Assert.All(rows, n => Assert.True(n >= 2, "tab " + tab));
            }
            Assert.Contains("TextView txtExploreListName \"Start Here\"", list);
            device.Run("back");

            // cardview_quality opens the gallery of a category that holds three products.
            string gallery = device.Run("click cardview_quality");
            Assert.IsType<ProductGallery>(Host.TopActivity);
            Assert.Contains("TextView toolbar_title \"Clinical Skills\"", gallery);
            Assert.Contains("RecyclerView gallery_recycler_view items=3", gallery);
            Assert.Contains("TextView title \"Bedside Communication\"", gallery);
            device.Run("back");

            // The first product's image opens course details, while its card opens the native
            // reader.
            string details = device.Run("click img_first");
            Assert.IsType<CourseDetailsActivity>(Host.TopActivity);
            Assert.Contains("TextView CourseName \"Code Pink Essentials\"", details);
            device.Run("back");

            device.Run("click cardview_first");
            Assert.IsType<lorvora.Droid.native_reader.NativeReaderAcitivity>(Host.TopActivity);
            device.Run("back");
            device.SignOut();
        }

        [Fact]
        public void B2CExploreShowsShowcasesCategoriesAndBannersAndOpensASubCategory()
        {
            device.SignIn("meera", "wait 1000");
            string explore = device.Run("click explore");
            // For the B2C user the same container holds B2CExploreFragment instead.
            device.Session.OnMain(() => Assert.IsType<B2CExploreFragment>(((BookshelfActivity)Host.TopActivity).SupportFragmentManager.FindFragmentById(Resource.Id.container)));
            Assert.Contains("ViewPager pager_home_banner page=0/2", explore);
            Assert.Contains("TextView title \"Eat well, live well\"", explore);
            Assert.Contains("TextView txt_introduction_title \"Health and Wellness\"", explore);
            Assert.Contains("TextView txt_quality_title \"Career Skills\"", explore);
            Assert.Contains("TextView txt_showcase_name \"Trending\"", explore);
            Assert.Contains("TextView txt_showcase_name \"New Arrivals\"", explore);
            Assert.Contains("TextView txt_showcase_name \"Free Courses\"", explore);
            // The three showcase lists, read in screen order, hold 3, 3 and 2 items.
            Assert.Equal(new[] { 3, 3, 2 }, Items(explore, "list_showcase_course"));
            Assert.Equal(8, Count(explore, "TextView txt_upcoming_title"));

            string sub = device.Run("click cardview_introduction");
            Assert.IsType<SubCategoryActivity>(Host.TopActivity);
            Assert.Contains("TextView toolbar_title \"Health and Wellness\"", sub);
            Assert.Contains("TextView section_title \"Nutrition\"", sub);
            Assert.Contains("TextView section_title \"Fitness\"", sub);
            // The sub-category screen shows two sections, and each section's row list holds two
            // items.
            Assert.Equal(new[] { 2, 2 }, Items(sub, "row"));
            Assert.Contains("TextView title \"Meal Planning Guide\"", sub);
            device.Run("back");
            device.SignOut();
        }

        /// <summary>Search finds the synced products by name; a word that matches nothing hides the results and shows
        /// the empty container.</summary>
        [Theory]
        [InlineData("hygiene", "TextView Result \"1 results for 'hygiene'\"", "TextView title \"Hand Hygiene Basics\"")]
        [InlineData("safety", "TextView Result \"2 results for 'safety'\"", "TextView title \"Fire Safety Drill\"")]
        [InlineData("zzqx", "RelativeLayout error_progress_container", null)]
        public void SearchFindsProductsByName(string word, string shown, string product)
        {
            device.SignIn("asha", "wait 1000");
            device.Run("click imgSearchIcon");
            // text types the word into the query field, and the screen it returns already shows
            // the outcome.
            string screen = device.Run("text search_src_text " + word);
            Assert.Contains(shown, screen);
            // A null product marks the no-match case: neither the result list nor the count line
            // may show, only the container checked above.
            if (product != null)
            {
                Assert.Contains(product, screen);
            }
            else
            {
                Assert.DoesNotContain("RecyclerView recyclerview", screen);
                Assert.DoesNotContain("TextView Result", screen);
            }
            device.Run("back");
            device.SignOut();
        }

        /// <summary>Offline, explore and search still show the products the sync stored and the banners stored when
        /// explore was last open.</summary>
        [Fact]
        public void OfflineExploreAndSearchShowTheSyncedProducts()
        {
            device.SignIn("asha", "wait 1000");
            try
            {
                // Opening explore while still online stores its banners, which the offline visit
                // must show. Going back to Home lets explore be opened again once the network is
                // off.
                device.Run("click explore");
                device.Run("click dashboard");
                device.Run("network off");
                string explore = device.Run("click explore");
                Assert.Contains("TextView txt_first_title \"Code Pink Essentials\"", explore);
                Assert.Contains("TextView title \"Mandatory training\"", explore);
                device.Run("click imgSearchIcon");
                Assert.Contains("TextView title \"Fire Safety Drill\"", device.Run("text search_src_text fire"));
                device.Run("back");
            }
            finally
            {
                // The network is restored even if the test fails, so later tests can reach the
                // server.
                device.Run("network on");
                device.SignOut();
            }
        }

        /// <summary>A gallery opened on a category with no stored product shows the product that a sync stores while
        /// the search screen covers it.</summary>
        [Fact]
        public void AnEmptyGalleryShowsAProductSyncedWhileItWasCovered()
        {
            device.SignIn("asha", "wait 1000");
            // The mock server's state. Every change to it here is made under state.Sync.
            var state = device.Session.Server.State;
            // Declared outside the try so that the finally block can undo the category added to
            // the product.
            System.Text.Json.Nodes.JsonArray categories = null;
            try
            {
                // Opens the gallery directly on category 26, which has no stored product, so it
                // starts at zero items.
                device.Session.OnMain(() => Host.StartActivity(Host.TopActivity, new Intent(Host.TopActivity, typeof(ProductGallery)).PutExtra("category_id", 26).PutExtra("categoryName", "Ethics")));
                Assert.Contains("RecyclerView gallery_recycler_view items=0", device.Session.Screen());
                // The search screen now covers the gallery, and the sleep gives it time to open
                // before the server changes.
                device.Run("menu action_search");
                System.Threading.Thread.Sleep(1000);
                lock (state.Sync)
                {
                    // Product 506 gets category 26 and the category itself is added. The product's
                    // updatedTime is set to now, so a sync asking for changes fetches it again.
                    categories = state.Product(506)["categoryIds"].AsArray();
                    categories.Add(26);
                    state.Categories.Add(new System.Text.Json.Nodes.JsonObject { ["id"] = 26, ["tenantId"] = "t-northwind", ["name"] = "Ethics", ["parentId"] = 4, ["isActive"] = true, ["updatedTime"] = "2026-12-01T00:00:00.000Z" });
                    state.Product(506)["updatedTime"] = LmsServer.Wire.Now();
                }
                // Going to the background and back to the foreground starts a sync.
                device.Run("background");
                device.Run("foreground");
                // Polls at most 100 times, 100 ms apart (about ten seconds), until category 26 has
                // stored products and neither product sync is in progress. A timeout does not fail
                // the test here; the assertion after the loop does.
                for (int tries = 0; tries < 100 && (DBService.GetDB().FetchProductsForCategoryId(26, false) == null
                    || Sync.ALL_PRODUCTS_SYNC_STATUS == SyncStatus.IN_PROGRESS || Sync.INSTITUTION_PRODUCTS_SYNC_STATUS == SyncStatus.IN_PROGRESS); tries++)
                {
                    System.Threading.Thread.Sleep(100);
                }
                // back closes the search screen and uncovers the gallery, which must now list the
                // one synced product.
                Assert.Contains("RecyclerView gallery_recycler_view items=1", device.Run("back"));
                device.Run("back");
            }
            finally
            {
                lock (state.Sync)
                {
                    // categories stays null if the test failed before reading the product.
                    // Otherwise the 26 that was added last is removed.
                    categories?.Remove(categories.Last());
                    // Removes the category with id 26 that the test added.
                    state.Categories.Remove(state.Categories.FirstOrDefault(c => (int)c["id"] == 26));
                }
                device.SignOut();
            }
        }
    }
}
