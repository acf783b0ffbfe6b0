/*
 * Runs a background, paged, incremental download of catalogue, assignment, credit and favourites
 * data from the cloud service into the local database. Execute chooses which fetches to start
 * based on login state and the B2C flag. Each fetch gets its own thread and task, and some fetches
 * are chained so that one runs only after another has finished. Every page goes through the
 * synchronized ProcessResponse, which stores the rows, updates the page total and last server
 * time, and publishes progress events. SetSyncStatus records the final state of each stream and
 * announces when the whole sync has completed, and CancelSync stops the page loops through a
 * shared static flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.Dashboard;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using ZalnoFen.Theme.One;

namespace ZalnoFen.ViewModel
{
    /// <summary>
    /// Coordinates the sync streams. Each stream pairs a Sync status field with a ResponseType, a
    /// total-page field and a stored sync time. The fetch loops and ProcessResponse share the
    /// instance fields, and ProcessResponse's locking keeps concurrent page processing one page at
    /// a time.
    /// </summary>
    public class SyncViewModel : BaseViewModel, ISyncHandler
    {
        /// <summary>
        /// Count sent with the SYNC_COMPLETE event in SetSyncStatus. It does not come from any
        /// number of downloaded rows.
        /// </summary>
        private const int COUNT_FOR_UIUPDATE = 10;
        /// <summary>
        /// Per-stream page totals. Each starts at 1 so that a loop fetches at least page 1, and
        /// ProcessResponse overwrites it with the server's Pagination.TotalPages. Execute does not
        /// reset them, so a later run on the same instance starts from the last known total.
        /// </summary>
        private int _totalTrainingPlansPages = 1;
        private int _totalTrainingPlanProductsPages = 1;
        private int _totalProductCollectionsPages = 1;
        private int _totalEnrolmentsPages = 1;
        private int _totalAllProductPages = 1;
        private int _totalInstitutionProductPages = 1;
        private int _totalCategoryPages = 1;
        private int _totalUserAssignmentPages = 1;
        private int _totalSurveyAssignmentPages = 1;
        private int _totalEnrolledAssignmentPages = 1;
        private int _totalLibAssignmentPages = 1;
        private int _totalSubscribedAssignmentPages = 1;
        private int _totalSubscribedProductPages = 1;
        private int _totalAllB2CProductPages = 1;
        /// <summary>
        /// Page size for most list requests. FetchProducts passes the same number as a literal, and
        /// FetchUserAssignments passes 200 instead.
        /// </summary>
        private readonly int _pageSize = 300;
        /// <summary>
        /// Created in Execute, so every deserialization that uses it depends on Execute having run
        /// first. It skips nulls and tolerates JSON properties that have no matching member.
        /// </summary>
        private JsonSerializerSettings _settings;
        /// <summary>
        /// Static, so it is shared by every instance. CancelSync sets it, Execute clears it, and
        /// each page loop reads it directly after every awaited request.
        /// </summary>
        private static bool _cancellationTocken;
        /// <summary>
        /// Entry point for a sync run. It clears cancellation, prepares the serializer settings,
        /// optionally triggers a resync, then starts the fetch threads. Chained fetches start later
        /// from inside the threads they belong to.
        /// </summary>
        public void Execute()
        {
            // Must be cleared before any thread starts, or a cancel from an earlier run would make
            // every loop return after its first request.
            _cancellationTocken = false;
            _settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
            // A non-zero resync_version is passed to CommonUtils before any fetch starts. Zero
            // skips the call.
            if (App.ExcludeDataModel.resync_version != 0)
            {
                CommonUtils.GetInstance().Resync(App.ExcludeDataModel.resync_version);
            }
            
            // The logged-in streams. Each runs on a new thread that immediately hands its work to
            // Task.Run, so the thread finishes at once unless the fetch waits on a continuation.
            if (App.isLoggedIn)
            {
                if (CommonUtils.GetInstance().IsB2C())
                {
                    // A logged-in B2C user gets only the B2C product list here. The other B2C
                    // streams start further down whether or not the user is logged in.
                    new System.Threading.Thread(() => { FetchB2CAllProducts(_cancellationTocken); }).Start();

                }
                else
                {
                    // Non-B2C logged-in streams. These run in parallel, and their page processing
                    // is serialized by ProcessResponse.
                    new System.Threading.Thread(() => { FetchInstitutionCreatedProducts(_cancellationTocken); }).Start();
                    new System.Threading.Thread(() => { FetchSurveyAssignments(_cancellationTocken); }).Start();
                    new System.Threading.Thread(() => { FetchActualMaxCredits(); }).Start();
                    new System.Threading.Thread(() => { FetchCreditsDetails(); }).Start();
                    new System.Threading.Thread(() => { FetchProductsCollection(_cancellationTocken); }).Start();
                    new System.Threading.Thread(() => { FetchTrainingPlans(_cancellationTocken); }).Start();
                    new System.Threading.Thread(() => { FetchTrainingPlanProducts(_cancellationTocken); }).Start();
                    // This thread blocks until enrolled assignments are done and FetchEnrolments
                    // has been started from the continuation.
                    new System.Threading.Thread(() => { FetchEnrolledAssignments(_cancellationTocken); }).Start();
                }
            }
            
            // Runs for both logged-in and anonymous users. For B2C, subscribed assignments are
            // followed by subscribed products in FetchSubscribedAssignments.
            if (CommonUtils.GetInstance().IsB2C())
            {
                new System.Threading.Thread(() => { FetchProductsCollection(_cancellationTocken); }).Start();
                new System.Threading.Thread(() => { FetchSubscribedAssignments(_cancellationTocken); }).Start();
                new System.Threading.Thread(() => { FetchUserFavourites(); }).Start();
            }
            else
            {
                // Non-B2C. FetchUserAssignments chains library assignments and then all products
                // when logged in, and goes straight to FetchProducts otherwise.
                new System.Threading.Thread(() => { FetchCategories(_cancellationTocken); }).Start();
                new System.Threading.Thread(() => { FetchUserAssignments(_cancellationTocken); }).Start();
            }
        }

        /// <summary>
        /// Downloads the user's favourites in one request and replaces the stored list. It does not
        /// page, and it does not take part in SetSyncStatus.
        /// </summary>
        private void FetchUserFavourites()
        {
            Task.Run(async () =>
            {
                try
                {
                    var response = await CloudService.GetCloud().FetchUserFavourites();

                    // Expects response.data to be a JSON object with a "products" array. A missing
                    // key makes the indexer return null, the ToString call then throws, and the
                    // catch below handles it.
                    List<FavouriteProduct> favourites = JsonConvert.DeserializeObject<List<FavouriteProduct>>(JObject.Parse(response.data)["products"].ToString(), _settings);

                    DBService.GetDB().UpdateFavourites(favourites);

                    // Reported as a LIB_ASSIGNMENTS success with a count of 0.
                    App.PublishEvent.PublishSubscribedSyncEvents(Enumerations.APIResponseStatus.SUCCESS,
                    Enumerations.ResponseType.LIB_ASSIGNMENTS, 0);
                }
                catch (Exception e)
                {
                    // Any failure, whether network, parse or database, is published as an
                    // exception event rather than rethrown.
                    App.PublishEvent.PublishExceptionEvent("C_FetchUserFavourites", e);
                }
            });
        }

        /// <summary>
        /// Fetches the dashboard credit summary and hands it to the single-argument
        /// ProcessResponse. Only "success" or "data" statuses are processed, and there is no catch
        /// around the request itself.
        /// </summary>
        private void FetchActualMaxCredits()
        {
            Task.Run(async () =>
            {
                var response = await CloudService.GetCloud().FetchActualMaxCreditsAsync();

                if (response.status == "success" || response.status == "data")
                    ProcessResponse(response);
            });

        }

        /// <summary>
        /// Synchronized locks on this instance, so this overload and the paged overload never run
        /// at the same time on one SyncViewModel.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public APIResponseStatus ProcessResponse(Response response, string type = null)
        {
            // Handles the non-paged credit summary. Error and internalError statuses return early
            // without touching the database.
            Console.Out.WriteLine("ERROR_LOG: ");
            string data = "";
            if (response.status == "error")
            {
                data = JsonConvert.DeserializeObject<Model.Response.Error>(response.data).Message;
                return APIResponseStatus.ERROR;
            }
            else if (response.status == "internalError")
            {
                data = response.data;
                return APIResponseStatus.INTERNAL_ERROR;
            }

            data = response.data;
            System.Console.WriteLine("response : " + response.data);
            try
            {
                // Reads the "userAssignmentStatusSummary" object from the payload and stores it as
                // the dashboard credit details.
                var responseData = JsonConvert.DeserializeObject<UserAssignmentStatusSummary>(JObject.Parse(data)["userAssignmentStatusSummary"].ToString(), _settings);
                DBService.GetDB().InsertOrUpdateDashboardCreditDetails(responseData);
            }catch (Exception e)
            {
                System.Console.WriteLine("Exception : "+ e);
            }
            return APIResponseStatus.SUCCESS;
        }
        /// <summary>
        /// Fetches all products page by page from the stored sync time. Reached only through
        /// FetchUserAssignments, either directly when logged out or after library assignments when
        /// logged in.
        /// </summary>
        private void FetchProducts(bool cancellationToken)
        {
            Task.Run(async () =>
            {
                // Marked in progress before the first request so that Sync.SyncCompleted does not
                // count this stream as finished while it runs.
                Sync.ALL_PRODUCTS_SYNC_STATUS = SyncStatus.IN_PROGRESS;
                ResponseType responseType = ResponseType.ALL_PRODUCTS;
                var initialPage = 1;
                // The server time stored after the last successful full pass. It is sent with each
                // request so only changes since then come back, and none is stored on a first run.
                var updatedTime = DBService.GetDB().FetchSyncTime(responseType);
                var processResult = APIResponseStatus.ERROR;
                // The bound is re-read each pass because ProcessResponse updates it from page 1's
                // pagination. For example, with TotalPages 3, pages 1, 2 and 3 are requested and
                // the loop ends at 4. An error page leaves the bound unchanged and the loop still
                // moves on.
                while (initialPage <= _totalAllProductPages)
                {
                    var response = await CloudService.GetCloud().FetchAllProducts(initialPage, 300, updatedTime);

                    // Checked after the request returns, so a cancelled run discards that page.
                    // Returning here skips SetSyncStatus, which leaves the status CancelSync set.
                    if (_cancellationTocken) return;
                    
                    // Only the last page's result reaches SetSyncStatus, so an earlier failed page
                    // followed by a successful last page still counts as SUCCESS.
                    processResult = ProcessResponse(initialPage, response, responseType);
                    initialPage++;
                }

                SetSyncStatus(responseType, processResult);
            });
        }

        /// <summary>
        /// Same page loop as FetchProducts, but for institution-created products. It runs for
        /// logged-in, non-B2C users.
        /// </summary>
        private void FetchInstitutionCreatedProducts(bool cancellationToken)
        {
            Task.Run(async () =>
            {
                Sync.INSTITUTION_PRODUCTS_SYNC_STATUS = SyncStatus.IN_PROGRESS;
                ResponseType responseType = ResponseType.INSTITUTION_PRODUCTS;
                var initialPage = 1;
                var updatedTime = DBService.GetDB().FetchSyncTime(responseType);
                var processResult = APIResponseStatus.ERROR;
                while (initialPage <= _totalInstitutionProductPages)
                {
                    var response = await CloudService.GetCloud().FetchInstitutionCreatedProducts(initialPage, _pageSize, updatedTime);

                    if (_cancellationTocken) return;

                    processResult = ProcessResponse(initialPage, response, responseType);
                    initialPage++;
                }

                SetSyncStatus(responseType, processResult);
            });
        }

        /// <summary>
        /// B2C product list. The true flag is passed through ProcessResponse but is only read by
        /// the assignment cases.
        /// </summary>
        private void FetchB2CAllProducts(bool cancellationToken)
        {
            Task.Run(async () =>
            {
                Sync.B2C_ALL_PRODUCT_SYNC_STATUS = SyncStatus.IN_PROGRESS;
                ResponseType responseType = ResponseType.B2C_ALL_PRODUCTS;
                var initialPage = 1;
                var updatedTime = DBService.GetDB().FetchSyncTime(responseType);
                var processResult = APIResponseStatus.ERROR;
                while (initialPage <= _totalAllB2CProductPages)
                {
                    var response = await CloudService.GetCloud().FetchB2CAllProducts(initialPage, _pageSize, updatedTime);

                    if (_cancellationTocken) return;

                    processResult = ProcessResponse(initialPage, response, responseType, true);
                    initialPage++;
                }

                SetSyncStatus(responseType, processResult);
            });
        }

        /// <summary>
        /// Training plans page loop. Both branches send the stored sync time, which is null when
        /// none has been stored, so a first run asks for the full list.
        /// </summary>
        private void FetchTrainingPlans(bool cancellationToken)
        {
            Task.Run(async () =>
            {
                Sync.TRAINING_PLAN_SYNC_STATUS = SyncStatus.IN_PROGRESS;
                ResponseType responseType = ResponseType.TRAINING_PLANS;
                var initialPage = 1;
                var updatedTime = DBService.GetDB().FetchSyncTime(responseType);
                var processResult = APIResponseStatus.ERROR;
                while (initialPage <= _totalTrainingPlansPages)
                {
                    Response response;
                    if (updatedTime != null)
                    {
                        response = await CloudService.GetCloud().FetchTrainingPlans(initialPage, _pageSize, updatedTime);
                    }
                    else
                    {
                        response = await CloudService.GetCloud().FetchTrainingPlans(initialPage, _pageSize, null);
                    }

                    if (_cancellationTocken) return;

                    processResult = ProcessResponse(initialPage, response, responseType);
                    initialPage++;
                }

                SetSyncStatus(responseType, processResult);
            });
        }
        /// <summary>
        /// Product collections page loop, started for logged-in non-B2C users and for every B2C
        /// run.
        /// </summary>
        private void FetchProductsCollection(bool cancellationToken)
        {
            Task.Run(async () =>
            {
                Sync.PRODUCT_COLLECTION_SYNC_STATUS = SyncStatus.IN_PROGRESS;
                ResponseType responseType = ResponseType.PRODUCTS_COLLECTION;
                var initialPage = 1;
                var updatedTime = DBService.GetDB().FetchSyncTime(responseType);
                var processResult = APIResponseStatus.ERROR;
                while (initialPage <= _totalProductCollectionsPages)
                {
                    Response response;
                    if (updatedTime != null)
                    {
                        response = await CloudService.GetCloud().FetchProductsCollection(initialPage, _pageSize, updatedTime);
                    }
                    else
                    {
                        response = await CloudService.GetCloud().FetchProductsCollection(initialPage, _pageSize, null);
                    }

                    if (_cancellationTocken) return;

                    processResult = ProcessResponse(initialPage, response, responseType);
                    initialPage++;
                }

                SetSyncStatus(responseType, processResult);
            });
        }

        /// <summary>
        /// Enrolments page loop. It is started only from FetchEnrolledAssignments' continuation.
        /// </summary>
        private void FetchEnrolments(bool cancellationToken)
        {
            Task.Run(async () =>
            {
                Sync.ENROLMENTS_SYNC_STATUS = SyncStatus.IN_PROGRESS;
                ResponseType responseType = ResponseType.ENROLMENTS;
                var initialPage = 1;
                var updatedTime = DBService.GetDB().FetchSyncTime(responseType);
                var processResult = APIResponseStatus.ERROR;
                while (initialPage <= _totalEnrolmentsPages)
                {
                    Response response;
                    if (updatedTime != null)
                    {
                        response = await CloudService.GetCloud().FetchEnrolments(initialPage, _pageSize, updatedTime);
                    }
                    else
                    {
                        response = await CloudService.GetCloud().FetchEnrolments(initialPage, _pageSize, null);
                    }

                    if (_cancellationTocken) return;

                    processResult = ProcessResponse(initialPage, response, responseType);
                    initialPage++;
                }

                SetSyncStatus(responseType, processResult);
            });
        }

        /// <summary>
        /// Training plan products page loop, started for logged-in non-B2C users.
        /// </summary>
        private void FetchTrainingPlanProducts(bool cancellationToken)
        {
            Task.Run(async () =>
            {
                Sync.TRAINING_PLAN_PRODUCTS_SYNC_STATUS = SyncStatus.IN_PROGRESS;
                ResponseType responseType = ResponseType.TRAINING_PLAN_PRODUCTS;
                var initialPage = 1;
                var updatedTime = DBService.GetDB().FetchSyncTime(responseType);
                var processResult = APIResponseStatus.ERROR;
                while (initialPage <= _totalTrainingPlanProductsPages)
                {
                    Response response;
                    if (updatedTime != null)
                    {
                        response = await CloudService.GetCloud().FetchTrainingPlanProducts(initialPage, _pageSize, updatedTime);
                    }
                    else
                    {
                        response = await CloudService.GetCloud().FetchTrainingPlanProducts(initialPage, _pageSize, null);
                    }

                    if (_cancellationTocken) return;

                    processResult = ProcessResponse(initialPage, response, responseType);
                    initialPage++;
                }

                SetSyncStatus(responseType, processResult);
            });
        }

        /// <summary>
        /// Categories page loop, started for every non-B2C run whether or not the user is logged
        /// in.
        /// </summary>
        private void FetchCategories(bool cancellationToken)
        {
            Task.Run(async () =>
            {
                Sync.CATEGORY_SYNC_STATUS = SyncStatus.IN_PROGRESS;
                ResponseType responseType = ResponseType.CATEGORIES;
                var initialPage = 1;
                var updatedTime = DBService.GetDB().FetchSyncTime(responseType);
                var processResult = APIResponseStatus.ERROR;
                while (initialPage <= _totalCategoryPages)
                {
                    var response = await CloudService.GetCloud().FetchAllCategories(initialPage, _pageSize, updatedTime);

                    if (_cancellationTocken) return;

                    processResult = ProcessResponse(initialPage, response, responseType);
                    initialPage++;
                }
                SetSyncStatus(responseType, processResult);
            });
        }

        /// <summary>
        /// Downloads per-assignment credit details in one request and stores them. It does not
        /// page, publish events or set a sync status, and failures are only logged to the console.
        /// </summary>
        public void FetchCreditsDetails()
        {
            Task.Run(async () =>
            {
                string data = "";
                var response = await CloudService.GetCloud().FetchCreditDetailsAsync();
                data = response.data;
                if (response.status == "success" || response.status == "data")
                {
                    System.Console.WriteLine("response : " + response.data);
                    try
                    {
                        // Expects an "assignments" array of CreditDetails objects in the payload.
                        var responseData = JsonConvert.DeserializeObject<List<CreditDetails>>(JObject.Parse(data)["assignments"].ToString(), _settings);
                        DBService.GetDB().InsertOrUpdateAllCreditDetails(responseData);
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine("Exception : " + e);
                    }
                }
            });
        }

        /// <summary>
        /// For logged-in users, fetches user assignments page by page, then library assignments,
        /// and through them all products. Logged-out users go directly to FetchProducts.
        /// </summary>
        private void FetchUserAssignments(bool cancellationToken)
        {
            // The if/else covers the whole Task.Run(...).ContinueWith(...).Wait() chain, so the
            // calling thread blocks until the continuation has finished.
            if (App.isLoggedIn)
                Task.Run(async () =>
                {
                    Sync.USER_ASSIGNMENTS_SYNC_STATUS = SyncStatus.IN_PROGRESS;
                    ResponseType responseType = ResponseType.USER_ASSIGNMENTS;
                    var initialPage = 1;
                    var updatedTime = DBService.GetDB().FetchSyncTime(responseType);
                    var processResult = APIResponseStatus.ERROR;
                    while (initialPage <= _totalUserAssignmentPages)
                    {
                        // Uses a page size of 200 rather than _pageSize. The true flag is passed
                        // on to InsertorUpdateAssignments.
                        var response = await CloudService.GetCloud().FetchUserAssignments(initialPage, 200, updatedTime);

                        if (_cancellationTocken) return;

                        processResult = ProcessResponse(initialPage, response, responseType, true);
                        initialPage++;
                    }

                    SetSyncStatus(responseType, processResult);
                }).ContinueWith((obj) =>
                {
                    // ContinueWith without options runs however the first task ended, including
                    // after a cancellation return or an exception, so library assignments are
                    // still requested.
                    FetchLibraryAssignments(cancellationToken);
                }).Wait();
            else
                FetchProducts(cancellationToken);
        }
        /// <summary>
        /// Survey assignments page loop. Assignments are stored with the relevant-assignment flag
        /// set.
        /// </summary>
        private void FetchSurveyAssignments(bool cancellationToken)
        {
            Task.Run(async () =>
            {
                Sync.SURVEY_ASSIGNMENTS_SYNC_STATUS = SyncStatus.IN_PROGRESS;
                ResponseType responseType = ResponseType.SURVEY_ASSIGNMENTS;
                var initialPage = 1;
                var updatedTime = DBService.GetDB().FetchSyncTime(responseType);
                var processResult = APIResponseStatus.ERROR;
                while (initialPage <= _totalSurveyAssignmentPages)
                {
                    var response = await CloudService.GetCloud().FetchSurveysAssignments(initialPage, _pageSize, updatedTime);

                    if (_cancellationTocken) return;

                    processResult = ProcessResponse(initialPage, response, responseType, true);
                    initialPage++;
                }
                SetSyncStatus(responseType, processResult);
            });
        }

        /// <summary>
        /// Library assignments page loop, followed by FetchProducts in a continuation that is
        /// waited on.
        /// </summary>
        private void FetchLibraryAssignments(bool cancellationToken)
        {
            Task.Run(async () =>
            {
                Sync.LIBRARY_SYNC_STATUS = SyncStatus.IN_PROGRESS;
                ResponseType responseType = ResponseType.LIB_ASSIGNMENTS;
                var initialPage = 1;
                // Always null, so library assignments are fetched in full on every run even though
                // SetUpdatedSyncTime stores a time for this type.
                string updatedTime = null;
                var processResult = APIResponseStatus.ERROR;
                while (initialPage <= _totalLibAssignmentPages)
                {
                    var response = await CloudService.GetCloud().FetchLibraryAssignments(initialPage, _pageSize, updatedTime);

                    if (_cancellationTocken) return;

                    processResult = ProcessResponse(initialPage, response, responseType, true);
                    initialPage++;
                }

                SetSyncStatus(responseType, processResult);
            }).ContinueWith((obj) =>
            {
                // Runs after the library loop however it ended, so all products are fetched even
                // after a failure.
                FetchProducts(cancellationToken);
            }).Wait();
        }

        /// <summary>
        /// B2C subscribed assignments page loop. When it finishes, the continuation starts
        /// FetchSubscribedProducts and this thread waits for it.
        /// </summary>
        private void FetchSubscribedAssignments(bool cancellationToken)
        {
            Task.Run(async () =>
            {
                Sync.SUBSCRIBED_ASSIGNMENT_SYNC_STATUS = SyncStatus.IN_PROGRESS;
                ResponseType responseType = ResponseType.SUBSCRIBED_ASSIGNMENTS;
                var initialPage = 1;
                var updatedTime = DBService.GetDB().FetchSyncTime(responseType);
                var processResult = APIResponseStatus.ERROR;
                while (initialPage <= _totalSubscribedAssignmentPages)
                {
                    var response = await CloudService.GetCloud().FetchB2CLibraryAssignments(initialPage, _pageSize, updatedTime);

                    if (_cancellationTocken) return;
                    processResult = ProcessResponse(initialPage, response, responseType, true);
                    initialPage++;
                }

                SetSyncStatus(responseType, processResult);
            }).ContinueWith((obj) =>
            {
                // Runs after the assignment task however it ended, including after a cancellation
                // return.
                FetchSubscribedProducts(cancellationToken);
            }).Wait();
        }

        /// <summary>
        /// B2C subscribed products page loop. ProcessResponse stores these with
        /// InsertOrUpdateProducts' flag set to false.
        /// </summary>
        private void FetchSubscribedProducts(bool cancellationToken)
        {
            Task.Run(async () =>
            {
                Sync.SUBSCRIBED_PRODUCT_SYNC_STATUS = SyncStatus.IN_PROGRESS;
                ResponseType responseType = ResponseType.SUBSCRIBED_PRODUCTS;
                var initialPage = 1;
                var updatedTime = DBService.GetDB().FetchSyncTime(responseType);
                var processResult = APIResponseStatus.ERROR;
                while (initialPage <= _totalSubscribedProductPages)
                {
                    var response = await CloudService.GetCloud().FetchB2CLibraryProducts(initialPage, _pageSize, updatedTime);

                    if (_cancellationTocken) return;
                    processResult = ProcessResponse(initialPage, response, responseType, true);
                    initialPage++;
                }

                SetSyncStatus(responseType, processResult);
            });
        }

        /// <summary>
        /// Enrolled assignments page loop. Its continuation starts FetchEnrolments, and this thread
        /// waits for it.
        /// </summary>
        private void FetchEnrolledAssignments(bool cancellationToken)
        {
            Task.Run(async () =>
            {
                Sync.ENROLLED_ASSIGNMENTS_SYNC_STATUS = SyncStatus.IN_PROGRESS;
                ResponseType responseType = ResponseType.ENROLLMENT_ASSIGNMENT;
                var initialPage = 1;
                var updatedTime = DBService.GetDB().FetchSyncTime(responseType);
                var processResult = APIResponseStatus.ERROR;
                while (initialPage <= _totalEnrolledAssignmentPages)
                {
                    var response = await CloudService.GetCloud().FetchEnrolledAssignments(initialPage, _pageSize, updatedTime);

                    if (_cancellationTocken) return;

                    processResult = ProcessResponse(initialPage, response, responseType, true);
                    initialPage++;
                }

                SetSyncStatus(responseType, processResult);
            }).ContinueWith((obj) =>
            {
                // Runs however the first task ended, so enrolments are fetched even if the
                // enrolled-assignment loop returned early.
                FetchEnrolments(cancellationToken);
            }).Wait();
        }

        /// <summary>
        /// Processes one page of a paged stream. It stores the rows for the given type, updates
        /// that type's page total, publishes a per-page event, and saves the server time on the
        /// last page. Error statuses publish with count 0 and return without updating the page
        /// total.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public APIResponseStatus ProcessResponse(int pageNo, Response response, ResponseType type, bool updateRelevantAssignment = false)
        {
            string data = "";
            // Both error statuses return before pagination is read, so the caller's loop bound
            // stays as it was.
            if (response.status == "error")
            {
                data = JsonConvert.DeserializeObject<Model.Response.Error>(response.data).Message;
                PublishEvent(0, APIResponseStatus.ERROR, type);
                return APIResponseStatus.ERROR;
            }
            else if (response.status == "internalError")
            {
                data = response.data;
                PublishEvent(0, APIResponseStatus.INTERNAL_ERROR, type);
                return APIResponseStatus.INTERNAL_ERROR;
            }

            try
            {
                data = response.data;
                // Reads only the shared envelope: ServerTime and Pagination. The per-type arrays
                // are parsed from the same text again in each case below.
                var sync = JsonConvert.DeserializeObject<SyncData>(JObject.Parse(data).ToString(), _settings);
                var serverTime = sync.ServerTime;
                var page = sync.Pagination;
                // Any exception escaping a case goes to the outer catch and returns
                // INTERNAL_ERROR. LIB_ASSIGNMENTS is the exception to this, because it has its own
                // catch.
                switch (type)
                {
                    case ResponseType.ALL_PRODUCTS:

                        // This variable belongs to the whole switch block, which is why the
                        // LIB_ASSIGNMENTS case can assign to it.
                        var products = JsonConvert.DeserializeObject<List<Product>>(JObject.Parse(data)["products"].ToString(), _settings);
                        foreach (var item in products)
                        {
                            var parentCats = new List<ProdParentCat>();
                            // IgnoredCategories is walked as a collection of category lists and
                            // flattened into one list. Nulls are dropped and duplicates are judged
                            // by ProdParentCat equality. For example, [[A,B],[B,null,C]] yields A,
                            // B, C, which are appended to Categories.
                            foreach (var cats in item.IgnoredCategories)
                            {
                                foreach (var cat in cats)
                                {
                                    if (!parentCats.Contains(cat))
                                        if (cat != null)
                                            parentCats.Add(cat);
                                }
                            }
                            foreach (var cat in parentCats)
                            {
                                item.Categories.Add(cat);
                            }
                        }
                        // Written to the database before the page total or sync time changes, so a
                        // failed insert leaves both as they were.
                        DBService.GetDB().InsertOrUpdateProducts(products, true);
                        if (page != null)
                        {
                            // A page without pagination keeps the previous total. On a first run
                            // that total is 1, which ends the loop.
                            _totalAllProductPages = page.TotalPages;
                        }
                        PublishEvent(products.Count, APIResponseStatus.SUCCESS, type);
                        // Saves the server time only when this page equals the latest total. For
                        // example, with TotalPages 3, only page 3 stores it.
                        SetUpdatedSyncTime(type, serverTime, _totalAllProductPages == pageNo);
                        break;
                    case ResponseType.INSTITUTION_PRODUCTS:
                        // Same category flattening and storage as ALL_PRODUCTS, tracked against
                        // the institution page total.
                        var instituitionsProducts = JsonConvert.DeserializeObject<List<Product>>(JObject.Parse(data)["products"].ToString(), _settings);
                        foreach (var item in instituitionsProducts)
                        {
                            var parentCats = new List<ProdParentCat>();
                            foreach (var cats in item.IgnoredCategories)
                            {
                                foreach (var cat in cats)
                                {
                                    if (!parentCats.Contains(cat))
                                        if (cat != null)
                                            parentCats.Add(cat);
                                }
                            }
                            foreach (var cat in parentCats)
                            {
                                item.Categories.Add(cat);
                            }
                        }
                        DBService.GetDB().InsertOrUpdateProducts(instituitionsProducts, true);
                        if (page != null)
                        {
                            _totalInstitutionProductPages = page.TotalPages;
                        }
                        PublishEvent(instituitionsProducts.Count, APIResponseStatus.SUCCESS, type);
                        SetUpdatedSyncTime(type, serverTime, _totalInstitutionProductPages == pageNo);
                        break;
                    case ResponseType.B2C_ALL_PRODUCTS:
                        var b2cProducts = JsonConvert.DeserializeObject<List<Product>>(JObject.Parse(data)["products"].ToString(), _settings);
                        foreach (var item in b2cProducts)
                        {
                            // Every product in this list is flagged as a B2C library item before
                            // the categories are merged and the products stored.
                            item.b2cLibraryItem = true;
                            var parentCats = new List<ProdParentCat>();
                            foreach (var cats in item.IgnoredCategories)
                            {
                                foreach (var cat in cats)
                                {
                                    if (!parentCats.Contains(cat))
                                        if (cat != null)
                                            parentCats.Add(cat);
                                }
                            }
                            foreach (var cat in parentCats)
                            {
                                item.Categories.Add(cat);
                            }
                        }
                        DBService.GetDB().InsertOrUpdateProducts(b2cProducts, true);
                        if (page != null)
                        {
                            _totalAllB2CProductPages = page.TotalPages;
                        }
                        PublishEvent(b2cProducts.Count, APIResponseStatus.SUCCESS, type);
                        SetUpdatedSyncTime(type, serverTime, _totalAllB2CProductPages == pageNo);
                        break;
                    // Categories are stored as received, with no post-processing.
                    case ResponseType.CATEGORIES:
                        var categories = JsonConvert.DeserializeObject<List<Category>>(JObject.Parse(data)["categories"].ToString(), _settings);
                        DBService.GetDB().InsertOrUpdateCategories(categories);
                        if (page != null)
                        {
                            _totalCategoryPages = page.TotalPages;
                        }
                        PublishEvent(categories.Count, APIResponseStatus.SUCCESS, type);
                        SetUpdatedSyncTime(type, serverTime, _totalCategoryPages == pageNo);
                        break;
                    case ResponseType.USER_ASSIGNMENTS:
                        var userAssignments = JsonConvert.DeserializeObject<List<Assignment>>(JObject.Parse(data)["assignments"].ToString(), _settings);
                        // Assignment cases pass the caller's flag through. User, survey, enrolled
                        // and subscribed assignments all call with true.
                        DBService.GetDB().InsertorUpdateAssignments(userAssignments, updateRelevantAssignment);
                        if (page != null)
                        {
                            _totalUserAssignmentPages = page.TotalPages;
                        }
                        PublishEvent(userAssignments.Count, APIResponseStatus.SUCCESS, type);
                        SetUpdatedSyncTime(type, serverTime, _totalUserAssignmentPages == pageNo);
                        break;
                    case ResponseType.SURVEY_ASSIGNMENTS:
                        var surveyAssignments = JsonConvert.DeserializeObject<List<Assignment>>(JObject.Parse(data)["assignments"].ToString(), _settings);
                        DBService.GetDB().InsertorUpdateAssignments(surveyAssignments, updateRelevantAssignment);
                        if (page != null)
                        {
                            _totalSurveyAssignmentPages = page.TotalPages;
                        }
                        PublishEvent(surveyAssignments.Count, APIResponseStatus.SUCCESS, type);
                        SetUpdatedSyncTime(type, serverTime, _totalSurveyAssignmentPages == pageNo);
                        break;
                    case ResponseType.ENROLLMENT_ASSIGNMENT:
                        var enrolledAssignments = JsonConvert.DeserializeObject<List<Assignment>>(JObject.Parse(data)["assignments"].ToString(), _settings);
                        DBService.GetDB().InsertorUpdateAssignments(enrolledAssignments, updateRelevantAssignment);
                        if (page != null)
                        {
                            _totalEnrolledAssignmentPages = page.TotalPages;
                        }
                        PublishEvent(enrolledAssignments.Count, APIResponseStatus.SUCCESS, type);
                        SetUpdatedSyncTime(type, serverTime, _totalEnrolledAssignmentPages == pageNo);
                        break;
                    case ResponseType.TRAINING_PLANS:
                        var trainingPlans = JsonConvert.DeserializeObject<List<TrainingPlan>>(JObject.Parse(data)["trainingPlans"].ToString(), _settings);
                        DBService.GetDB().InsertOrUpdateAllTrainingPlans(trainingPlans);
                        if (page != null)
                        {
                            _totalTrainingPlansPages = page.TotalPages;
                        }
                        PublishEvent(trainingPlans.Count, APIResponseStatus.SUCCESS, type);
                        SetUpdatedSyncTime(type, serverTime, _totalTrainingPlansPages == pageNo);
                        break;
                    case ResponseType.PRODUCTS_COLLECTION:
                        var productCollection = JsonConvert.DeserializeObject<List<ProductCollection>>(JObject.Parse(data)["productCollection"].ToString(), _settings);
                        DBService.GetDB().InsertOrUpdateProductCollection(productCollection);
                        if (page != null)
                        {
                            _totalProductCollectionsPages = page.TotalPages;
                        }
                        PublishEvent(productCollection.Count, APIResponseStatus.SUCCESS, type);
                        SetUpdatedSyncTime(type, serverTime, _totalProductCollectionsPages == pageNo);
                        break;
                    case ResponseType.ENROLMENTS:
                        var enrolment = JsonConvert.DeserializeObject<List<Enrolments>>(JObject.Parse(data)["enrollments"].ToString(), _settings);
                        DBService.GetDB().InsertOrUpdateEnrolments(enrolment);
                        if (page != null)
                        {
                            _totalEnrolmentsPages = page.TotalPages;
                        }
                        PublishEvent(enrolment.Count, APIResponseStatus.SUCCESS, type);
                        SetUpdatedSyncTime(type, serverTime, _totalEnrolmentsPages == pageNo);
                        break;
                    case ResponseType.TRAINING_PLAN_PRODUCTS:
                        var trainingProducts = JsonConvert.DeserializeObject<List<TrainingPlanProducts>>(JObject.Parse(data)["trainingPlanProducts"].ToString(), _settings);
                        DBService.GetDB().InsertOrUpdateTrainingPlanProducts(trainingProducts);
                        if (page != null)
                        {
                            _totalTrainingPlanProductsPages = page.TotalPages;
                        }
                        PublishEvent(trainingProducts.Count, APIResponseStatus.SUCCESS, type);
                        SetUpdatedSyncTime(type, serverTime, _totalTrainingPlanProductsPages == pageNo);
                        break;
                    case ResponseType.SUBSCRIBED_ASSIGNMENTS:
                        var subscribedAssignments = JsonConvert.DeserializeObject<List<Assignment>>(JObject.Parse(data)["assignments"].ToString(), _settings);
                        foreach (var item in subscribedAssignments)
                        {
                            // Every subscribed assignment gets an AttemptLimit of 100, replacing
                            // whatever the server sent.
                            item.AttemptLimit = 100;
                        }
                        DBService.GetDB().InsertorUpdateAssignments(subscribedAssignments, updateRelevantAssignment);
                        if (page != null)
                        {
                            _totalSubscribedAssignmentPages = page.TotalPages;
                        }
                        PublishEvent(subscribedAssignments.Count, APIResponseStatus.SUCCESS, type);
                        SetUpdatedSyncTime(type, serverTime, _totalSubscribedAssignmentPages == pageNo);
                        break;

                    case ResponseType.SUBSCRIBED_PRODUCTS:
                        var subscribsProducts = JsonConvert.DeserializeObject<List<Product>>(JObject.Parse(data)["products"].ToString(), _settings);
                        foreach (var item in subscribsProducts)
                        {
                            var parentCats = new List<ProdParentCat>();
                            foreach (var cats in item.IgnoredCategories)
                            {
                                foreach (var cat in cats)
                                {
                                    if (!parentCats.Contains(cat))
                                        if (cat != null)
                                            parentCats.Add(cat);
                                }
                            }
                            foreach (var cat in parentCats)
                            {
                                item.Categories.Add(cat);
                            }
                        }
                        // Same category flattening, but the products are stored with the flag set
                        // to false, unlike the catalogue product cases.
                        DBService.GetDB().InsertOrUpdateProducts(subscribsProducts, false);
                        if (page != null)
                        {
                            _totalSubscribedProductPages = page.TotalPages;
                        }
                        PublishEvent(subscribsProducts.Count, APIResponseStatus.SUCCESS, type);
                        SetUpdatedSyncTime(type, serverTime, _totalSubscribedProductPages == pageNo);
                        break;
                    // Converts subscribed-product statuses into products and assignments. Its own
                    // catch publishes the error, and the method then returns SUCCESS, so the
                    // loop's final status stays successful.
                    case ResponseType.LIB_ASSIGNMENTS:
                        try
                        {
                            var subscribedProducts = JsonConvert.DeserializeObject<List<SubscribedProductStatus>>(JObject.Parse(data)["products"].ToString(), _settings);
                            var assignments = new List<Assignment>();
                            // Reuses the switch-scoped list from ALL_PRODUCTS. It is assigned
                            // fresh here, so nothing from another case carries over.
                            products = new List<Product>();
                            foreach (var item in subscribedProducts)
                            {
                                var prod1 = DBService.GetDB().GetProduct(item.ProductId);
                                // A product is generated only when no product with that id is
                                // stored yet, so products that already exist are not overwritten
                                // from this data.
                                if (prod1 == null)
                                {
                                    products.Add(SubscribedProductStatus.GenerateProduct(item));
                                }

                                // An AssignmentNumber of -1 means only the product is added and no
                                // assignment is created.
                                if (item.AssignmentNumber != -1)
                                    assignments.Add(SubscribedProductStatus.GenerateAssignment(item));
                            }
                            // Assignments are inserted before products, and both use the false
                            // flag.
                            DBService.GetDB().InsertorUpdateAssignments(assignments, false);
                            DBService.GetDB().InsertOrUpdateProducts(products, false);
                            if (page != null)
                            {
                                _totalLibAssignmentPages = page.TotalPages;
                            }
                            // The event count is the number of assignments created, not the number
                            // of products received.
                            PublishEvent(assignments.Count, APIResponseStatus.SUCCESS, type);
                            SetUpdatedSyncTime(type, serverTime, _totalLibAssignmentPages == pageNo);
                        }
                        catch(Exception e)
                        {
                            App.PublishEvent.PublishExceptionEvent("LIB_ASSIGNMENTS", e);
                            Console.Write(e);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch(Exception e)
            {
                // Catches parse failures, for example a missing array key or an invalid body, and
                // database failures. Returns INTERNAL_ERROR, which SetSyncStatus turns into FAILED
                // if this was the last page.
                App.PublishEvent.PublishExceptionEvent("SyncProcesResult", e);
                return APIResponseStatus.INTERNAL_ERROR;
            }
            // Reached for every handled type, for unmatched types that fall to default, and after
            // a caught LIB_ASSIGNMENTS failure.
            return APIResponseStatus.SUCCESS;
        }

        /// <summary>
        /// Sets the shared static flag and marks the listed stream statuses CANCELLED. Loops stop
        /// at their next flag check, so a request already in flight still completes but its page is
        /// not processed.
        /// </summary>
        public void CancelSync()
        {
            // Static, so this stops loops started by any SyncViewModel instance.
            _cancellationTocken = true;
            Sync.CATEGORY_SYNC_STATUS = SyncStatus.CANCELLED;
            Sync.ALL_PRODUCTS_SYNC_STATUS = SyncStatus.CANCELLED;
            Sync.INSTITUTION_PRODUCTS_SYNC_STATUS = SyncStatus.CANCELLED;
            Sync.SUBSCRIBED_ASSIGNMENT_SYNC_STATUS = SyncStatus.CANCELLED;
            Sync.SUBSCRIBED_PRODUCT_SYNC_STATUS = SyncStatus.CANCELLED;
            Sync.USER_ASSIGNMENTS_SYNC_STATUS = SyncStatus.CANCELLED;
            Sync.SURVEY_ASSIGNMENTS_SYNC_STATUS = SyncStatus.CANCELLED;
            Sync.LIBRARY_SYNC_STATUS = SyncStatus.CANCELLED;
            Sync.TRAINING_PLAN_SYNC_STATUS = SyncStatus.CANCELLED;
            Sync.PRODUCT_COLLECTION_SYNC_STATUS = SyncStatus.CANCELLED;
            Sync.TRAINING_PLAN_PRODUCTS_SYNC_STATUS = SyncStatus.CANCELLED;
            Sync.ENROLLED_ASSIGNMENTS_SYNC_STATUS = SyncStatus.CANCELLED;
            Sync.ENROLMENTS_SYNC_STATUS = SyncStatus.CANCELLED;
        }
        /// <summary>
        /// Forwards a per-page or completion event to the app's publisher. The count is the number
        /// of rows in the page, or 0 on errors.
        /// </summary>
        private void PublishEvent(int count, APIResponseStatus status, ResponseType responseType)
        {
            App.PublishEvent.PublishSubscribedSyncEvents(status,
                responseType, count);
        }

        /// <summary>
        /// Records a stream's final state after its loop ends, then checks whether the whole sync
        /// is done. Loops that return on cancellation never get here.
        /// </summary>
        private void SetSyncStatus(ResponseType responseType, APIResponseStatus status)
        {
            // Only SUCCESS counts as success. ERROR and INTERNAL_ERROR both become FAILED.
            SyncStatus syncStatus = status == APIResponseStatus.SUCCESS ? SyncStatus.SUCCESS : SyncStatus.FAILED;
            switch (responseType)
            {
                case ResponseType.ALL_PRODUCTS:
                    Sync.ALL_PRODUCTS_SYNC_STATUS = syncStatus;
                    break;
                case ResponseType.INSTITUTION_PRODUCTS:
                    Sync.INSTITUTION_PRODUCTS_SYNC_STATUS = syncStatus;
                    break;
                case ResponseType.CATEGORIES:
                    Sync.CATEGORY_SYNC_STATUS = syncStatus;
                    break;
                case ResponseType.B2C_ALL_PRODUCTS:
                    Sync.B2C_ALL_PRODUCT_SYNC_STATUS = syncStatus;
                    break;
                case ResponseType.SUBSCRIBED_ASSIGNMENTS:
                    Sync.SUBSCRIBED_ASSIGNMENT_SYNC_STATUS = syncStatus;
                    break;
                case ResponseType.SUBSCRIBED_PRODUCTS:
                    Sync.SUBSCRIBED_PRODUCT_SYNC_STATUS = syncStatus;
                    break;
                case ResponseType.USER_ASSIGNMENTS:
                    Sync.USER_ASSIGNMENTS_SYNC_STATUS = syncStatus;
                    break;
                case ResponseType.SURVEY_ASSIGNMENTS:
                    Sync.SURVEY_ASSIGNMENTS_SYNC_STATUS = syncStatus;
                    break;
                case ResponseType.LIB_ASSIGNMENTS:
                    Sync.LIBRARY_SYNC_STATUS = syncStatus;
                    break;
                case ResponseType.TRAINING_PLANS:
                    Sync.TRAINING_PLAN_SYNC_STATUS = syncStatus;
                    break;
                case ResponseType.PRODUCTS_COLLECTION:
                    Sync.PRODUCT_COLLECTION_SYNC_STATUS = syncStatus;
                    break;
                case ResponseType.TRAINING_PLAN_PRODUCTS:
                    Sync.TRAINING_PLAN_PRODUCTS_SYNC_STATUS = syncStatus;
                    break;
                case ResponseType.ENROLMENTS:
                    Sync.ENROLMENTS_SYNC_STATUS = syncStatus;
                    break;
                case ResponseType.ENROLLMENT_ASSIGNMENT:
                    Sync.ENROLLED_ASSIGNMENTS_SYNC_STATUS = syncStatus;
                    break;
                default:
                    break;
            }

            // Runs after every stream finishes, so completion is announced by whichever stream
            // finishes last while Sync.SyncCompleted reports true.
            if (Sync.SyncCompleted())
            {
                // The count is the fixed COUNT_FOR_UIUPDATE value of 10, not a row total.
                PublishEvent(COUNT_FOR_UIUPDATE, APIResponseStatus.SUCCESS, ResponseType.SYNC_COMPLETE);
            }
        }

        /// <summary>
        /// Stores the server time as the next run's incremental starting point. Only a non-blank
        /// time on the last page is saved, so a run that stops part way re-fetches from the old
        /// time next time.
        /// </summary>
        private void SetUpdatedSyncTime(ResponseType responseType, string serverTime, bool lastPage)
        {
            // Uses non-short-circuit &, so both conditions are evaluated. With plain bools the
            // result is the same as &&.
            if (!string.IsNullOrWhiteSpace(serverTime) & lastPage)
            {
                DBService.GetDB().InsertOrUpdateSyncTime(responseType, serverTime);
            }
        }

    }
}
