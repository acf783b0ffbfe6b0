/*
 * Checks the catalogue view models against the backend fixture's server state. Each test signs a
 * user in to a tenant, runs a view model with a command whose callback Call.Wait turns into a
 * (status, data) pair, and compares the JSON or the device database with the records the server
 * holds. Expected values are read from _backend.State under its Sync lock, through helpers that
 * filter by tenant or user and sort ids, so that response order does not matter. Leaderboard data
 * arrives with no callback, so that test polls the database instead.
 */
using System.Linq;
using System.Text.Json.Nodes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Realms;
using Xunit;
using ZalnoFen.Commands;
using ZalnoFen.Commands.Redesign;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.Coursedetails;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using ZalnoFen.Theme.One.Commands;
using ZalnoFen.Theme.One.ViewModel;
using ZalnoFen.ViewModel;
using ZalnoFen.ViewModel.Redesign;

namespace ZalnoFen.Tests.Jobs
{
    /// <summary>
    /// Home, explore, background sync, favourites, details and dashboard, as the screens call them.
    /// </summary>
    [Collection("Backend")]
    public class CatalogueJobsTests
    {
        private readonly BackendFixture _backend;

        public CatalogueJobsTests(BackendFixture backend)
        {
            _backend = backend;
            // xUnit builds a new instance for each test, so Quiesce runs before every test in this
            // class.
            _backend.Quiesce();
        }

        [Fact]
        public void HomePageListsTheSectionsAndASectionItsProducts()
        {
            _backend.SignIn("asha", "t-northwind");
            // The view model's callback is passed through as done; Call.Wait fails the test if no
            // callback comes within 30 seconds.
            var home = Call.Wait(done => new HomeViewModel().Execute(new HomeCommand { responseCallbackListener = done }));
            Call.Ok(home);
            // The raw response must also be kept in the static HomeViewModel.homepagedata.
            Assert.Equal(home.Data, HomeViewModel.homepagedata);
            var sections = JObject.Parse(home.Data)["homepageSettings"]["sections"];
            JsonNode[] expected;
            lock (_backend.State.Sync)
            {
                // Sorting by sortOrder gives the order the response must match: sections with
                // sortOrder 2 and 1 are expected as the second one, then the first one.
                expected = _backend.State.HomepageSections.Where(s => (string)s["tenantId"] == "t-northwind").OrderBy(s => (int)s["sortOrder"]).ToArray();
            }
            Assert.Equal(expected.Select(s => (string)s["name"]), sections.Select(s => (string)s["name"]));

            // Opens the first section the response listed, which after the name check is
            // expected[0].
            var section = Call.Wait(done => new GalleryViewModel().Execute(new NavigationCommand { Id = (string)sections[0]["id"], callbackListener = done }));

            Call.Ok(section);
            // Both sides are sorted, so the section's products only need the same ids as
            // expected[0]'s productIds, in any order.
            Assert.Equal(expected[0]["productIds"].AsArray().Select(p => (int)p).OrderBy(i => i), JObject.Parse(section.Data)["section"]["products"].Select(p => (int)p["id"]).OrderBy(i => i));
        }

        [Fact]
        public void ExploreGetsBannersSiteCategoriesAndSubCategories()
        {
            _backend.SignIn("asha", "t-northwind");
            var banners = Call.Wait(done => new BannerViewModel().Execute(new BannerCommand { callbackListener = done }));
            Call.Ok(banners);
            var read = JsonConvert.DeserializeObject<System.Collections.Generic.List<Banner>>(JObject.Parse(banners.Data)["banners"].ToString());
            Assert.Equal(3, read.Count);
            Assert.All(read, b => Assert.Equal("t-northwind", b.TenantId));
            Assert.Contains(read, b => b.Title == "Mandatory training");

            var categories = Call.Wait(done => new SiteCategoriesViewModel().Execute(new SiteCategoriesCommand { callbackListener = done }));
            Call.Ok(categories);
            // Site categories are checked in the device database, not in the response data; parent
            // 0 selects the tenant's active top-level categories.
            Assert.Equal(Categories("t-northwind", 0), DBService.GetDB().FetchSiteCategories().Select(c => c.CategoryId).OrderBy(i => i));

            var sub = Call.Wait(done => new SubCategoryViewModel().Execute(new SubCategoryCommand { categoryId = 2, callbackListener = done }));
            Call.Ok(sub);
            Assert.Equal(Categories("t-northwind", 2), JObject.Parse(sub.Data)["categories"].Select(c => (int)c["id"]).OrderBy(i => i));
        }

        /// <summary>The server's active categories of the tenant under the parent (all when null).</summary>
        private int[] Categories(string tenantId, int? parentId)
        {
            lock (_backend.State.Sync)
            {
                // With parentId null, every category of the tenant is kept, active or not.
                // Otherwise a missing parentId counts as 0 and inactive ones are dropped. For
                // example, parent 0 keeps an active category that has no parentId.
                return _backend.State.Categories.Where(c => (string)c["tenantId"] == tenantId && (parentId == null || ((int?)c["parentId"] ?? 0) == parentId) && (parentId == null || (bool)c["isActive"]))
                    .Select(c => (int)c["id"]).OrderBy(i => i).ToArray();
            }
        }

        /// <summary>
        /// The select argument picks the field to compare, the assignment id or its productId, for
        /// the given user id.
        /// </summary>
        private int[] UserAssignments(string userId, System.Func<JsonNode, int> select)
        {
            lock (_backend.State.Sync)
            {
                return _backend.State.Assignments.Where(a => (string)a["userId"] == userId).Select(select).OrderBy(i => i).ToArray();
            }
        }

        private int[] TenantProducts(string tenantId)
        {
            lock (_backend.State.Sync)
            {
                return _backend.State.Products.Where(p => (string)p["tenantId"] == tenantId).Select(p => (int)p["id"]).OrderBy(i => i).ToArray();
            }
        }

        [Fact]
        public void BackgroundSyncStoresEveryFeed()
        {
            _backend.SignIn("asha", "t-northwind");
            // Runs every institution feed, so each store checked below should be filled.
            _backend.RunSync(BackendFixture.InstitutionFeeds);

            var realm = Realm.GetInstance();
            // Must equal all of the tenant's products. A product stored for another tenant, or one
            // not stored, fails the test.
            Assert.Equal(TenantProducts("t-northwind"), realm.All<Product>().ToList().Select(p => p.ProductId).OrderBy(i => i));
            // Null parent means every category of the tenant, inactive ones included.
            Assert.Equal(Categories("t-northwind", null), realm.All<Category>().ToList().Select(c => c.CategoryId).OrderBy(i => i));
            // Only containment is checked: every stored assignment must be one of user 1001's on
            // the server, but the server may hold more.
            Assert.Superset(UserAssignments("1001", a => (int)a["id"]).ToHashSet(), realm.All<Assignment>().ToList().Select(a => a.AssignmentNumber).ToHashSet());
            Assert.NotNull(DBService.GetDB().GetTrainingPlan(4001));
            Assert.NotEmpty(realm.All<ProductCollection>());
            Assert.NotEmpty(realm.All<Enrolments>());
            Assert.NotNull(DBService.GetDB().FetchSyncTime(ResponseType.CATEGORIES));
        }

        [Fact]
        public void B2CHomeSyncStoresTheConsumerCatalogueAndSubscriptions()
        {
            _backend.SignIn("meera", "t-learnhub");
            Assert.True(CommonUtils.GetInstance().IsB2C());
            _backend.RunSync("B2C_ALL_PRODUCT_SYNC_STATUS", "PRODUCT_COLLECTION_SYNC_STATUS", "SUBSCRIBED_ASSIGNMENT_SYNC_STATUS", "SUBSCRIBED_PRODUCT_SYNC_STATUS");

            var realm = Realm.GetInstance();
            // The subscribed products are stored; open-access ones only once cached.
            Assert.Subset(TenantProducts("t-learnhub").ToHashSet(), realm.All<Product>().ToList().Select(p => p.ProductId).ToHashSet());
            // Every stored product must also be the product of one of user 3001's assignments.
            Assert.Superset(UserAssignments("3001", a => (int)a["productId"]).ToHashSet(), realm.All<Product>().ToList().Select(p => p.ProductId).ToHashSet());
            // Assignments, unlike products, must match the user's server list exactly.
            Assert.Equal(UserAssignments("3001", a => (int)a["id"]), realm.All<Assignment>().ToList().Select(a => a.AssignmentNumber).OrderBy(i => i));
        }

        [Fact]
        public void FavouriteToggleIsStoredOnServerAndDevice()
        {
            _backend.SignIn("asha", "t-northwind");
            // The starting state is read first, so the test holds whichever way the favourite
            // begins.
            bool before = DBService.GetDB().isFavourite(502);
            // The toggle callback has three arguments, so it is packed into one tuple for the
            // generic Call.Wait.
            var result = Call.Wait<(APIResponseStatus, string, int)>(done => new toggleFavouriteViewModel().Execute(new ToggleFavouriteSyncCommand { id = 502, toggleFavouriteCallbackListener = (s, d, id) => done((s, d, id)) }));

            Assert.Equal(APIResponseStatus.SUCCESS, result.Item1);
            Assert.Equal(502, result.Item3);
            Assert.Equal(!before, DBService.GetDB().isFavourite(502));
            lock (_backend.State.Sync)
            {
                // The server keeps favourites per user id; "1001" must now agree with the device.
                Assert.Equal(!before, _backend.State.Favourites["1001"].Contains(502));
            }
        }

        [Fact]
        public void DetailsAndTheResultsReportOfACourse()
        {
            _backend.SignIn("asha", "t-northwind");
            var details = Call.Wait(done => new DetailsViewModel().Execute(new DetailsCommand { id = "501", callbackListener = done }));
            Call.Ok(details);
            Assert.Equal("Code Pink Essentials", (string)JObject.Parse(details.Data)["product"]["name"]);

            // The results report takes the same DetailsCommand and product id as the details call.
            var report = Call.Wait(done => new ScromreportViewModel().Execute(new DetailsCommand { id = "501", callbackListener = done }));

            Call.Ok(report);
            var results = JsonConvert.DeserializeObject<CourseResultData>(report.Data);
            Assert.Single(results.courseSpecification);
        }

        [Fact]
        public void DashboardSubscriptionsAndTheLeaderboard()
        {
            _backend.SignIn("asha", "t-northwind");
            var subscribed = Call.Wait(done => new DashboardSubscribedViewModel().Execute(new DashboardSubscribedCommand { SubscriptionType = "USER_ASSIGNMENT", callbackListener = done }));
            Call.Ok(subscribed);
            Assert.NotEmpty(JObject.Parse(subscribed.Data)["products"]);

            // Execute takes no callback, so the test polls the database through Call.Until (every
            // 50 ms, up to 30 seconds) until leader details appear.
            new LeaderBoardView().Execute();

            Assert.True(Call.Until(() => DBService.GetDB().FetchAllLeaderDetails() != null));
            Assert.NotEmpty(JArray.Parse(DBService.GetDB().FetchAllLeaderDetails().data));
        }
    }
}
