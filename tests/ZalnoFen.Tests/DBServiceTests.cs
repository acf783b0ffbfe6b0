/*
 * Exercises DBService's queries and updates against the in-memory Realm store, one behaviour per
 * test. Each test builds rows directly with realm.Add or through the Store, StoreProduct and
 * StoreCourse helpers, then calls DBService and asserts on what it returns or on the rows it left.
 * The constructor sets the tenant to "t1" before any row is built, so every helper stamps rows
 * with that tenant. Dates are whole days around today's noon, made by Day, so each expectation is
 * a count of days and not a clock time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Realms;
using Xunit;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;

namespace ZalnoFen.Tests
{
    /// <summary>
    /// DBService's groups over the Realm stand-in, as the dashboard, details, download and training
    /// screens read them. Each test starts from an empty store and leaves a fresh, signed-out one
    /// (the store is the process's: the classes that use it share the "Backend" collection).
    /// </summary>
    [Collection("Backend")]
    public class DBServiceTests : IDisposable
    {
        private readonly Realm realm = Realm.GetInstance();
        private readonly DBService db = DBService.GetDB();
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the tenant as it
        /// was before the test set "t1"; Dispose puts it back.
        /// </summary>
        private readonly string tenant = App.TenantID;

        public DBServiceTests()
        {
            realm.RemoveAll();
            App.isLoggedIn = false;
            // Store and StoreProduct read App.TenantID when they build a row, so this must be set
            // before any of them run.
            App.TenantID = "t1";
        }

        public void Dispose()
        {
            db.ClearRealmDB();
            App.TenantID = tenant;
        }

        internal static DateTimeOffset Day(int days)
        {
            // Noon of today plus the given days in the local offset: Day(-1) is yesterday at 12:00
            // and Day(5) is five days ahead at 12:00, each half a day from either midnight.
            return new DateTimeOffset(DateTime.Today.AddDays(days).AddHours(12));
        }

        private Assignment Store(int number, string status, int startDay, int endDay, int order = 0)
        {
            // ProductId copies AssignmentNumber, so a test can pair a product row with its
            // assignment by one number; both status fields start equal and Order defaults to 0.
            var assignment = new Assignment
            {
                AssignmentNumber = number, ProductId = number, TenantId = App.TenantID, ProductType = "course",
                ProductStatus = status, LastAttemptStatus = status, StartAt = Day(startDay), EndAt = Day(endDay), Order = order
            };
            // Callers change fields on the returned assignment after adding it, as the summary
            // test and StoreCourse do.
            realm.Add(assignment);
            return assignment;
        }

        private void StoreProduct(int id, int downloadStatus = 0)
        {
            realm.Add(new Product { ProductId = id, TenantId = App.TenantID, DownloadStatus = downloadStatus });
        }

        /// <summary>
        /// Each row stores one assignment that began five days ago. An end ten days out counts as
        /// ending in ten days and eleven days out as later; under ASSIGNED_TO_ME an end already
        /// past also lands in the later list, while under NOT_ATTEMPTED the same past end is in
        /// neither.
        /// </summary>
        [Theory]
        [InlineData(CourseCardTypes.ASSIGNED_TO_ME, "NOT_ATTEMPTED", 10, true, false)]
        [InlineData(CourseCardTypes.ASSIGNED_TO_ME, "NOT_ATTEMPTED", 11, false, true)]
        [InlineData(CourseCardTypes.ASSIGNED_TO_ME, "NOT_ATTEMPTED", -1, false, true)]
        [InlineData(CourseCardTypes.IN_COMPLETE, "IN_COMPLETE", 3, true, false)]
        [InlineData(CourseCardTypes.IN_COMPLETE, "IN_COMPLETE", 20, false, true)]
        [InlineData(CourseCardTypes.NOT_ATTEMPTED, "NOT_ATTEMPTED", -1, false, false)]
        public void DueDateDecidesTheDashboardSection(CourseCardTypes card, string status, int endDay, bool dueSoon, bool later)
        {
            Store(1, status, -5, endDay);

            // Comparing Count with 1 turns each list into a bool, so one row states both sections.
            Assert.Equal(dueSoon, db.FetchAssignmentsEndingInTenDays(card).Count == 1);
            Assert.Equal(later, db.FetchAssignmentsPostTenDays(card).Count == 1);
        }

        [Fact]
        public void DashboardPreviewHoldsTheFirstSixInOrder()
        {
            for (int i = 1; i <= 8; i++)
            {
                // Order is 9 - i, so assignment 1 gets Order 8 and assignment 8 gets Order 1:
                // insertion order is the reverse of Order.
                Store(i, "NOT_ATTEMPTED", -1, 3, 9 - i);
            }

            var preview = db.GetFilteredDashboardAssignments(CourseCardTypes.ASSIGNED_TO_ME);

            // The preview is expected in ascending Order and cut at six; the two left over are
            // dropped, not moved into EVERYTHING_ELSE.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, preview[DashCategories.COURSES_FOR_NEXT_TEN].Select(a => a.Order));
            Assert.Empty(preview[DashCategories.EVERYTHING_ELSE]);
        }

        [Theory]
        [InlineData("IN_COMPLETE", -1, 5, CourseCardTypes.IN_COMPLETE)]
        [InlineData("NOT_ATTEMPTED", -1, 5, CourseCardTypes.NOT_ATTEMPTED)]
        [InlineData("PASSED", -10, -5, CourseCardTypes.COMPLETED)]
        [InlineData("NOT_ATTEMPTED", 2, 9, CourseCardTypes.UPCOMING)]
        [InlineData("NOT_ATTEMPTED", -10, -1, CourseCardTypes.OVERDUE)]
        public void SummaryCountsAnAssignmentUnderItsCard(string status, int startDay, int endDay, CourseCardTypes expected)
        {
            // Only an IN_COMPLETE row keeps its last attempt status; the others are reset to
            // NOT_ATTEMPTED, so the PASSED row must reach COMPLETED through ProductStatus alone,
            // even though its dates (-10 to -5) are past.
            Store(1, status, startDay, endDay).LastAttemptStatus = status == "IN_COMPLETE" ? status : "NOT_ATTEMPTED";

            var summary = db.FetchAssignmentsSummaryDetails();

            // Every row counts once under ASSIGNED_TO_ME and once under exactly one of the five
            // other cards.
            Assert.Equal(1, summary[CourseCardTypes.ASSIGNED_TO_ME]);
            foreach (var card in new[] { CourseCardTypes.IN_COMPLETE, CourseCardTypes.NOT_ATTEMPTED, CourseCardTypes.UPCOMING, CourseCardTypes.COMPLETED, CourseCardTypes.OVERDUE })
            {
                Assert.Equal(card == expected ? 1 : 0, summary[card]);
            }
        }

        [Fact]
        public void SyncedAssignmentsQueueBehindStoredOnesAndKeepAPendingLocalStatus()
        {
            realm.Add(new Category { CategoryId = 1 });
            realm.Add(new Category { CategoryId = 2 });
            // The first sync stores 10 and 11 with Order 1 and 2.
            db.InsertorUpdateAssignments(new List<Assignment> { new Assignment { AssignmentNumber = 10 }, new Assignment { AssignmentNumber = 11 } });
            var stored = db.GetAssignment(11);
            stored.ProductStatus = "COMPLETED";
            // The stored copy is edited directly: a finished status with its commit flagged as not
            // yet completed.
            stored.IsLMSCommitNotCompleted = true;

            // The second sync carries 11 again with an older status, plus the new 12; 11 is
            // expected to keep Order 2 and COMPLETED, and 12 to get Order 3 after the stored rows.
            db.InsertorUpdateAssignments(new List<Assignment>
            {
                new Assignment { AssignmentNumber = 11, ProductStatus = "NOT_ATTEMPTED" },
                new Assignment { AssignmentNumber = 12 }
            });

            Assert.Equal(new[] { 1, 2, 3 }, new[] { 10, 11, 12 }.Select(n => db.GetAssignment(n).Order));
            Assert.Equal("COMPLETED", db.GetAssignment(11).ProductStatus);
        }

        [Fact]
        public void SyncedAssignmentsPointEachProductAtItsRelevantOne()
        {
            StoreProduct(7);
            StoreProduct(8);

            // Product 7 has one assignment that ended two days ago and one running from yesterday
            // to five days out; the running one is expected as relevant. Product 8's only
            // assignment starts in two days and still becomes its relevant one.
            db.InsertorUpdateAssignments(new List<Assignment>
            {
                new Assignment { AssignmentNumber = 1, ProductId = 7, StartAt = Day(-9), EndAt = Day(-2) },
                new Assignment { AssignmentNumber = 2, ProductId = 7, StartAt = Day(-1), EndAt = Day(5) },
                new Assignment { AssignmentNumber = 3, ProductId = 8, StartAt = Day(2), EndAt = Day(5) }
            }, true);

            Assert.Equal(new[] { 2, 3 }, new[] { db.GetProduct(7).RelevantAssignmentId, db.GetProduct(8).RelevantAssignmentId });
            // Both assignments stay linked to product 7; the numbers are sorted because their
            // order in the list is not asserted.
            Assert.Equal(new[] { 1, 2 }, db.GetProduct(7).Assignments.Select(a => a.AssignmentNumber).OrderBy(n => n));
        }

        [Fact]
        public void NestedCommitStoresTheScoreOfItsScoData()
        {
            realm.Add(new Product { ProductId = 7, TenantId = App.TenantID, RelevantAssignmentId = 7 });
            Store(7, "NOT_ATTEMPTED", -1, 5);

            // The score sits nested under lmsCommit.sco.data as cmi.core.score.raw; it is expected
            // to land, as the string "85", on assignment 7, the product's RelevantAssignmentId.
            db.UpdateProductPatchCallDetails("{\"lmsCommit\":{\"attempt\":2,\"sco\":{\"data\":{\"cmi.core.lesson_status\":\"passed\",\"cmi.core.score.raw\":\"85\"}},\"product\":{\"readPercentage\":\"100\"}}}", true, 7);

            Assert.Equal("85", db.GetAssignment(7).Score);
        }

        [Theory]
        [InlineData(EnrolmentType.OPEN, false, EnrollmentAssignmentTabs.Open)]
        [InlineData(EnrolmentType.REJECTED, false, EnrollmentAssignmentTabs.Rejected)]
        [InlineData(EnrolmentType.ENROLLED, false, EnrollmentAssignmentTabs.Enrolled)]
        [InlineData(EnrolmentType.WAITLIST, false, EnrollmentAssignmentTabs.Waitlisted)]
        [InlineData(EnrolmentType.OPEN, true, null)]
        public void EnrolmentsForAProductFallIntoTheirTab(EnrolmentType status, bool closed, EnrollmentAssignmentTabs? tab)
        {
            // Only enrolment 1 belongs to product 7; in the closed case it ended yesterday and is
            // expected in no tab.
            realm.Add(new Enrolments { EnrollmentId = 1, ProductId = 7, Status = (int)status, EndAt = Day(closed ? -1 : 5) });
            realm.Add(new Enrolments { EnrollmentId = 2, ProductId = 8, Status = (int)status, EndAt = Day(5) });

            var tabs = db.FetchEnrollmentsAvailableForProduct(7);

            // All four tabs are present even when empty; a null tab matches no key, so in the
            // closed case every tab must be empty.
            Assert.Equal(4, tabs.Count);
            foreach (var pair in tabs)
            {
                Assert.Equal(pair.Key == tab ? new[] { 1 } : new int[0], pair.Value.Select(e => e.EnrollmentId));
            }
        }

        [Fact]
        public void DownloadQueueTakesEachProductOnceInArrivalOrder()
        {
            db.InsertDownloadQueueItem(5);
            db.InsertDownloadQueueItem(6);
            // A second insert of product 5 is not queued again; QueueOrder numbers from 1 in
            // arrival order.
            db.InsertDownloadQueueItem(5);

            var queue = db.FetchDownloadQueueItems();
            Assert.Equal(new[] { 5, 6 }, queue.Select(q => q.Id));
            Assert.Equal(new[] { 1, 2 }, queue.Select(q => q.QueueOrder));
        }

        [Fact]
        public void RetriedDownloadGoesToTheBackOfTheQueue()
        {
            StoreProduct(5, (int)Status.DOWNLOADING);
            StoreProduct(6);
            db.InsertDownloadQueueItem(5);
            db.InsertDownloadQueueItem(6);

            // The retry moves 5 behind 6, raises its RetryCount from 0 to 1 and turns its product
            // from DOWNLOADING to WAITING.
            db.UpdateDownloadStatusAndRetryCount(5);

            Assert.Equal(new[] { 6, 5 }, db.FetchDownloadQueueItems().Select(q => q.Id));
            Assert.Equal(1, db.FetchDownloadQueueItem(5).RetryCount);
            Assert.Equal((int)Status.WAITING, db.GetProduct(5).DownloadStatus);
        }

        /// <summary>
        /// 450 of 2000 bytes is 22.5 percent and 22 is expected; with setNinety the result is 90
        /// whatever the sizes; a total of 0 gives 0.
        /// </summary>
        [Theory]
        [InlineData(450, 2000, false, 22)]
        [InlineData(450, 2000, true, 90)]
        [InlineData(450, 0, false, 0)]
        public void DownloadProgressIsAPercentOfTheTotal(long downloaded, int total, bool setNinety, int expected)
        {
            db.InsertDownloadQueueItem(5);
            db.UpdateDownloadItemTotalSize(total, 5);
            db.UpdateDownloadItemDownloadedSize(downloaded, 5, setNinety);

            Assert.Equal(expected, db.FetchDownloadProgress(5));
        }

        /// <summary>
        /// A running download becomes PAUSED; a product still in DOWNLOAD state but queued becomes
        /// WAITING.
        /// </summary>
        [Theory]
        [InlineData(Status.DOWNLOADING, Status.PAUSED)]
        [InlineData(Status.DOWNLOAD, Status.WAITING)]
        public void PausingStopsRunningDownloadsAndKeepsTheRestQueued(Status before, Status after)
        {
            StoreProduct(5, (int)before);
            db.InsertDownloadQueueItem(5);

            db.PauseAllDownloads();

            Assert.Equal((int)after, db.GetProduct(5).DownloadStatus);
        }

        [Fact]
        public void ResetEmptiesTheQueueAndMarksItsProductsNotDownloaded()
        {
            StoreProduct(5, (int)Status.DOWNLOADING);
            db.InsertDownloadQueueItem(5);

            db.ResetDownloadStatus();

            Assert.Empty(db.FetchDownloadQueueItems());
            Assert.Equal((int)Status.DOWNLOAD, db.GetProduct(5).DownloadStatus);
        }

        private void StoreCourse(int productId, int collectionId, string status, int planId = 0)
        {
            // Creates a product and an assignment with the same id, dated five days back to five
            // ahead, in session "s1", which the plan and program queries filter by.
            StoreProduct(productId);
            var assignment = Store(productId, status, -5, 5);
            assignment.TrainingProgramId = collectionId;
            assignment.TrainingPlanId = planId;
            assignment.SessionName = "s1";
        }

        [Fact]
        public void TrainingPlanStatusCountsFinishedCoursesAndPrograms()
        {
            // Course 3's assignment is on plan 8 while plan 9 lists it among its products: it is
            // expected in standAloneCount (3) but not among the finished (only course 1). Product
            // 4 has CollectionId 30 and is not counted as stand-alone; programs 20 and 21 give two
            // programs, one finished.
            StoreCourse(1, 0, "PASSED", 9);
            StoreCourse(2, 0, "IN_COMPLETE", 9);
            StoreCourse(3, 0, "PASSED", 8);
            for (int id = 1; id <= 3; id++)
            {
                realm.Add(new TrainingPlanProducts { TrainigPlanProductId = id, TrainigPlanId = 9, ProductId = id });
            }
            realm.Add(new TrainingPlanProducts { TrainigPlanProductId = 4, TrainigPlanId = 9, CollectionId = 30, ProductId = 4 });
            foreach (var (number, status) in new[] { (20, "COMPLETED"), (21, "NOT_ATTEMPTED") })
            {
                var program = Store(number, status, -5, 5);
                program.ProductType = ProductType.trainingProgram.ToString();
                program.TrainingPlanId = 9;
                program.SessionName = "s1";
            }

            var plan = db.GetTrainigPlanStatus(9, "s1");

            Assert.Equal(new[] { 3, 1, 2, 1 }, new[] { plan.standAloneCount, plan.standAloneCompletedCount, plan.trainingProgramCount, plan.trainingProgramCompletedCount });
        }

        [Fact]
        public void TrainingProgramStatusCountsFinishedActiveCourses()
        {
            StoreCourse(1, 30, "COMPLETED");
            StoreCourse(2, 30, "IN_COMPLETE");
            StoreProduct(3);
            StoreCourse(4, 30, "COMPLETED");
            StoreCourse(5, 30, "PASSED");
            for (int id = 1; id <= 5; id++)
            {
                // Product 4 is inactive and product 5 is the only optional one; product 3 has a
                // product row but no assignment.
                realm.Add(new ProductCollection { Id = id, CollectionId = 30, ProductId = id, IsActive = id != 4, IsMandatory = id < 5 });
            }

            // Products 1 and 5 are the finished active ones; product 4 is finished but inactive
            // and does not count.
            Assert.Equal("2/3 Courses Completed", db.GetTrainigProgramStatus(30, "s1"));
            var status = db.GetTrainigProgramStatusB2B(30, "s1");
            Assert.Equal(new[] { 1, 1 }, new[] { status.mandatoryCourseCompletedCount, status.optionalCourseCompletedCount });
        }

        [Fact]
        public void ProductIsInReviewWhenItsStoredAssignmentIsFinished()
        {
            Store(4, "COMPLETED", -1, 5);

            // The product need not be stored: only its RelevantAssignmentId is read. Assignment 4
            // is COMPLETED, and no assignment 5 exists.
            Assert.True(CommonUtils.GetInstance().ProductInReview(new Product { RelevantAssignmentId = 4 }));
            Assert.False(CommonUtils.GetInstance().ProductInReview(new Product { RelevantAssignmentId = 5 }));
        }

        [Fact]
        public void FavouriteToggleAddsAndRemovesTheProduct()
        {
            db.UpdateFavouriteStatus(7, true);
            Assert.True(db.isFavourite(7));

            db.UpdateFavouriteStatus(7, false);
            Assert.False(db.isFavourite(7));
        }

        [Fact]
        public void SyncedFavouritesReplaceTheSetAndListOnlyStoredProducts()
        {
            db.UpdateFavouriteStatus(3, true);
            StoreProduct(3);
            StoreProduct(7);
            StoreProduct(9);

            // The synced set replaces the local one, dropping 3; product 8 has no stored row, so
            // only 7 and 9 are listed.
            db.UpdateFavourites(new List<FavouriteProduct> { new FavouriteProduct(7), new FavouriteProduct(8), new FavouriteProduct(9) });

            Assert.Equal(new[] { 7, 9 }, db.FetchFavoriteProducts().Select(p => p.ProductId));
        }
    }
}
