/*
 * Stores and reads the app's offline copy of catalogue, showcase, credit, enrolment, product and
 * exam data in a Realm database, as members of the partial DBService class. Nearly every method
 * opens the default Realm instance itself, and writes are wrapped in BeginWrite/Commit or
 * Realm.Write so each batch lands as one transaction. Calls of realm.Add(x, true) upsert by
 * primary key, so re-sending an object replaces the stored copy instead of failing. Tenant-scoped
 * rows are stamped with App.TenantID on insert and filtered by tenant on fetch or delete. Exam
 * submit data hangs off the assignment that AssignmentHelper.GetRelevantAssignment picks for a
 * product from GetProduct, so the product and its assignments must be stored before the exam
 * methods run.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Realms;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using ZalnoFen.Model.Dashboard;
using ZalnoFen.Model.Home;
using ZalnoFen.Model.Exam;

namespace ZalnoFen.offline
{
    public partial class DBService
    {
        /// <summary>
        /// Queries realm db to retrieve the active showcases.
        /// </summary>
        /// <returns>An IList of Showcase</returns>
        public List<Showcase> FetchSiteShowCases()
        {
            // Only showcases flagged active are returned. ToList copies the query into a list, but
            // its items are still the live Realm objects.
            return Realm.GetInstance().All<Showcase>().Where(item => item.IsActive == true).ToList();
        }

        /// <summary>
        /// Deletes site categories from realm db for specified tenantId.
        /// </summary>
        /// <param name="tenantId"> Id of Tenant.</param>
        public void DeleteSiteCategories(string tenantId)
        {
            var _realm = Realm.GetInstance();
            // Only top-level (ParentId == 0), active categories of the given tenant are removed,
            // so child and inactive categories stay. The query is turned into a list before the
            // write so the loop walks a fixed list rather than live results shrinking under it.
            // The sort order has no effect on what gets deleted.
            var categories = _realm.All<Category>().Where(item => item.ParentId == 0 && item.IsActive == true && item.TenantId == tenantId).OrderBy(item => item.SortOrder).ToList();
            _realm.Write(() =>
            {
                foreach (var category in categories)
                {
                    _realm.Remove(category);
                }
            });
        }

        /// <summary>
        /// Fetches a site category by matching passed category id.
        /// </summary>
        /// <returns>Site Category object.</returns>
        /// <param name="CategoryId">Id of Category.</param>
        public Category FetchCategoryById(int CategoryId)
        {
            // The query already matches both the id and the active flag, and ToList never returns
            // null. The loop therefore returns the first match by SortOrder, and an empty result
            // falls through to null.
            var CurrentCategories = Realm.GetInstance().All<Category>().Where(item => item.CategoryId == CategoryId && item.IsActive == true).OrderBy(item => item.SortOrder).ToList();
            if (CurrentCategories != null)
            {
                foreach (var item in CurrentCategories)
                {
                    if (item.CategoryId == CategoryId)
                    {
                        return item;
                    }
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Inserts or updates site categories to the realm db.
        /// </summary>
        /// <param name="categories">An IList of categories.</param>
        public void InsertOrUpdateCategories(List<Category> categories)
        {
            var realm = Realm.GetInstance();
            using (var transaction = realm.BeginWrite())
            {
                foreach (var category in categories)
                {
                    // Stamping the tenant before the upsert is what lets DeleteSiteCategories and
                    // other tenant filters find these rows later.
                    category.TenantId = App.TenantID;
                    realm.Add(category, true);
                }

                // Nothing is saved until Commit. If an Add throws first, disposing the transaction
                // at the end of the using block rolls back the whole batch.
                transaction.Commit();
            }
        }

        /// <summary>
        /// InserOrUpdates showcase items to realmdb.
        /// </summary>
        /// <param name="list">An IList of ShowcaseProducts.</param>
        /// <param name="showcaseId">Id of showcase.</param>
        public void InsertOrUpdateShowcaseItems(List<ShowcaseProduct> list, int showcaseId)
        {
            var realm = Realm.GetInstance();
            using (var transaction = realm.BeginWrite())
            {
                foreach (var item in list)
                {
                    // Each product is tied to the showcase it was fetched for before being
                    // upserted, overwriting any ShowcaseId it carried.
                    item.ShowcaseId = showcaseId;
                    realm.Add(item, true);
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Inserts or updates showcases to realm db.
        /// </summary>
        /// <param name="_showcase">An IList of  showcases.</param>
        public void InsertOrUpdateShowcases(List<Showcase> _showcase)
        {
            var realm = Realm.GetInstance();
            using (var transaction = realm.BeginWrite())
            {
                foreach (var item in _showcase)
                {
                    realm.Add(item, true);

                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Inserts or updates institution details to realm db.
        /// </summary>
        /// <param name="institutionItemDetails">The institution item details.</param>
        public void InsertOrUpdateInstitutionDetails(OverViewInstitutionDetails institutionItemDetails)
        {
            var realm = Realm.GetInstance();

            using (var transaction = realm.BeginWrite())
            {
                realm.Add(institutionItemDetails, true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Gets the institution details from the realm db.
        /// </summary>
        /// <returns>An IList of institution details</returns>
        public List<OverViewInstitutionDetails> GetInstitutionDetails()
        {
            return Realm.GetInstance().All<OverViewInstitutionDetails>().ToList();
        }

        /// <summary>
        /// Inserts or updates dashboard credit details to the realm db.
        /// </summary>
        /// <param name="userAssignmentStatusSummary">The userassignmentstatussummary.</param>
        public void InsertOrUpdateDashboardCreditDetails(UserAssignmentStatusSummary userAssignmentStatusSummary)
        {
            var realm = Realm.GetInstance();

            using (var transaction = realm.BeginWrite())
            {
                // Both lookups use the incoming summary's ActualCredit and MaxCredit values as
                // primary keys. The stored summaries are cleared and the new one added only when
                // either lookup finds nothing. When both are found, nothing is written and the
                // commit is empty.
                var actualCreditExist = realm.Find<UserAssignmentStatusSummary>(userAssignmentStatusSummary.ActualCredit);
                var maxCreditExist = realm.Find<UserAssignmentStatusSummary>(userAssignmentStatusSummary.MaxCredit);

                if (actualCreditExist == null || maxCreditExist == null)
                {
                    // Clearing before adding leaves exactly one UserAssignmentStatusSummary stored
                    // after this branch.
                    realm.RemoveAll<UserAssignmentStatusSummary>();
                    realm.Add(userAssignmentStatusSummary, true);
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Deletes dashboard credit details from realm db.
        /// </summary>
        public void DeleteDashboardCreditDetails()
        {
            var realm = Realm.GetInstance();

            using (var transaction = realm.BeginWrite())
            {
                realm.RemoveAll<UserAssignmentStatusSummary>();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Fetches AssignmentsCriditSummaryDetails query from the realm db.
        /// </summary>
        /// <returns>An IList of UserAssignmentStatusSummary</returns>
        public List<UserAssignmentStatusSummary> FetchAssignmentsCriditSummaryDetails()
        {
            // Returns every stored summary; no tenant filter is applied here.
            return Realm.GetInstance().All<UserAssignmentStatusSummary>()
                .ToList();
        }

        /// <summary>
        /// Inserts or updates all CreditDetails to the realm db.
        /// </summary>
        /// <param name="creditList">An IList of CreditDetails.</param>
        public void InsertOrUpdateAllCreditDetails(List<CreditDetails> creditList)
        {
            var realm = Realm.GetInstance();
            using (var transaction = realm.BeginWrite())
            {
                foreach (var credit in creditList)
                {
                    // Credits get the current tenant so FetchAllAssignmentsCreditDetails and
                    // DeleteAccountCreditDetails can select them by TenantId.
                    credit.TenantId = App.TenantID;
                    realm.Add(credit, true);
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Deletes account credit details from realm db for specified TenantId.
        /// </summary>
        /// <param name="tenantId">Id of tenant.</param>
        public void DeleteAccountCreditDetails(string tenantId)
        {
            var _realm = Realm.GetInstance();
            // The matching credits are collected into a list first, then removed in one Write, so
            // either all of this tenant's credits go or none do.
            var credits = _realm.All<CreditDetails>().Where(item => item.TenantId == tenantId).ToList();
            _realm.Write(() =>
            {
                foreach (var credit in credits)
                {
                    _realm.Remove(credit);
                }
            });
        }

        /// <summary>
        /// Inserts or updates AllTrainingPlans to the realmdb.
        /// </summary>
        /// <param name="trainingPlansList">An IList of training plans list.</param>
        public void InsertOrUpdateAllTrainingPlans(List<TrainingPlan> trainingPlansList)
        {
            var realm = Realm.GetInstance();
            using (var transaction = realm.BeginWrite())
            {
                foreach (var trainingPlans in trainingPlansList)
                {
                    realm.Add(trainingPlans, true);
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Inserts or updates ProductCollection to realm db.
        /// </summary>
        /// <param name="productCollections">An IList of ProductCollection.</param>
        public void InsertOrUpdateProductCollection(List<ProductCollection> productCollections)
        {
            var realm = Realm.GetInstance();
            using (var transaction = realm.BeginWrite())
            {
                foreach (var collecton in productCollections)
                {
                    realm.Add(collecton, true);
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Inserts or updates enrolments to the realm db.
        /// </summary>
        /// <param name="enrolments">An IList of Enrolments.</param>
        public void InsertOrUpdateEnrolments(List<Enrolments> enrolments)
        {
            var realm = Realm.GetInstance();
            using (var transaction = realm.BeginWrite())
            {
                foreach (var enrolment in enrolments)
                {
                    // Each enrolment is upserted first. For any enrolment whose status is not
                    // UNENROLLED, stored assignments with the same ProductId and a StartAt equal
                    // to the enrolment's SessionStartAt are then removed. The upsert and the
                    // removals commit together at the end.
                    realm.Add(enrolment, true);

                    if (enrolment.Status != (int)EnrolmentType.UNENROLLED)
                    {
                        var existingAssignments = realm.All<Assignment>().Where(item =>
                        item.ProductId == enrolment.ProductId
                        && item.StartAt == enrolment.SessionStartAt).ToList();

                        foreach (var assignment in existingAssignments)
                        {
                            realm.Remove(assignment);
                        }

                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Inserts or updates training plan products realm db.
        /// </summary>
        /// <param name="trainingPlanProducts">An IList of trainingPlanProducts,.</param>
        public void InsertOrUpdateTrainingPlanProducts(List<TrainingPlanProducts> trainingPlanProducts)
        {
            var realm = Realm.GetInstance();
            using (var transaction = realm.BeginWrite())
            {
                foreach (var item in trainingPlanProducts)
                {
                    realm.Add(item, true);
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Gets the credit.
        /// </summary>
        /// <returns>CreditDetails object.</returns>
        /// <param name="id">Id of CreditDetails.</param>
        public CreditDetails GetCredit(int id)
        {
            // Primary-key lookup; returns null when no credit has this id.
            return Realm.GetInstance().Find<CreditDetails>(id);
        }

        /// <summary>
        /// Inserts or updates AllCreditDetails to the realm db.
        /// </summary>
        /// <param name="creditDetails">CreditDetails object.</param>
        public void InsertOrUpdateAllCreditDetails(CreditDetails creditDetails)
        {
            var realm = Realm.GetInstance();

            using (var transaction = realm.BeginWrite())
            {
                // Single-object overload of the list version above. Unlike that version, it does
                // not stamp the tenant, so the caller's TenantId is kept as given.
                realm.Add(creditDetails, true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Fetches AllAssignmentsCreditDetails query from realm db.
        /// </summary>
        /// <returns>An IList of CreditDetails.</returns>

        public List<CreditDetails> FetchAllAssignmentsCreditDetails()
        {
            // App.TenantID is read at call time, so only credits stamped for the current tenant
            // are returned.
            return Realm.GetInstance().All<CreditDetails>().Where(item => item.TenantId == App.TenantID).ToList();
        }

        /// <summary>
        /// Inserts or updates LeaderBoardDetails to realm db.
        /// </summary>
        /// <param name="leaderBoardsList">LeaderBoardDetailsModel object.</param>

        public void InsertOrUpdateLeaderBoardDetails(LeaderBoardDetailsModel leaderBoardsList)
        {
            var realm = Realm.GetInstance();

            using (var transaction = realm.BeginWrite())
            {
                realm.Add(leaderBoardsList, true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Fetches the LeaderBoardDetails from realm db.
        /// </summary>
        /// <returns>LeaderBoardDetailsModel object</returns>

        public LeaderBoardDetailsModel FetchAllLeaderDetails()
        {
            // Reads the one leaderboard record stored under this fixed primary key. The result is
            // null until such a record has been upserted.
            return Realm.GetInstance().Find<LeaderBoardDetailsModel>("ipchealth");
        }

        /// <summary>
        /// Inserts or updates products to realm db.
        /// </summary>
        /// <param name="excludeopen">When set to <c>true</c> excludeopen.</param>
        /// <param name="products">An IList of products.</param>

        public void InsertOrUpdateProducts(List<Product> products, Boolean excludeopen = false)
        {
            // An empty list returns before any transaction is opened.
            if (products.Count < 1)
            {
                return;
            }

            var realm = Realm.GetInstance();

            using (var transaction = realm.BeginWrite())
            {
                foreach (var product in products)
                {
                    // Each product has its own try, so a failure on one product is logged and the
                    // loop moves on. Products already added in this transaction still commit
                    // below.
                    try
                    {
                        // GetProduct decides between two paths: insert a new product, or merge a
                        // product that is already stored.
                        var existing = GetProduct(product.ProductId);
                        if (existing == null)
                        {
                            // With excludeopen set, new OPEN_ACCESS and OPEN_SELECTIVE_ACCESS
                            // products are skipped and never stored. Products that already exist
                            // are merged whatever their access type.
                            if (excludeopen)
                            {
                                if (product.AccessType == (int)AccessType.OPEN_ACCESS || product.AccessType == (int)AccessType.OPEN_SELECTIVE_ACCESS)
                                {
                                    continue;
                                }
                            }

                            // Only for a logged-in user are the child assignments attached to a
                            // new product, and the number of the relevant one among them recorded.
                            if (App.isLoggedIn)
                            {
                                var allAssignments = GetChildAssignments(product);

                                foreach (var item in allAssignments)
                                {
                                    product.Assignments.Add(item);
                                }

                                var relevantAssignment = AssignmentHelper.GetRelevantAssignment(allAssignments);
                                if (relevantAssignment != null)
                                {
                                    product.RelevantAssignmentId = relevantAssignment.AssignmentNumber;
                                }
                            }

                            realm.Add(product, true);
                        }else
                        {
                            // The incoming product replaces the stored one on upsert. These fields
                            // are therefore copied from the stored copy first so their stored
                            // values survive the update.
                            product.b2cLibraryItem = existing.b2cLibraryItem;
                            product.EncryptionDetails = existing.EncryptionDetails;
                            product.progress = existing.progress;
                            product.AssetURL = existing.AssetURL;
                            product.DownloadStatus = existing.DownloadStatus;
                            product.Format = existing.Format;
                            product.ShowResponsiveAlert = existing.ShowResponsiveAlert;
                            product.RelevantAssignmentId = existing.RelevantAssignmentId;

                            // Stored categories and assignments are appended to the incoming
                            // product's lists before the upsert, so those links are kept.
                            foreach (var item in existing.Categories)
                            {
                                product.Categories.Add(item);
                            }

                            foreach (var item in existing.Assignments)
                            {
                                product.Assignments.Add(item);
                            }

                            product.RelevantAssignmentId = existing.RelevantAssignmentId;

                            realm.Add(product, true);

                        }
                    }
                    catch(Exception e)
                    {
                        Console.WriteLine(e);
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Update  a openafterdownload product's OpenFirstTime flag from realm db.
        /// </summary>
        /// <param name="product">Product Object.</param>

        public void UpdateOpenFirstTimeProduct(Product product)
        {
            var realm = Realm.GetInstance();
            using (var transaction = realm.BeginWrite())
            {
                // The product is looked up inside the write transaction because changing a managed
                // object's property requires one. If the product is missing, the transaction
                // commits with no change.
                var ProductData = realm.Find<Product>(product.ProductId);
                if (ProductData != null)
                {
                    ProductData.OpenFirstTime = false;
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Gets the previous user from realm db.
        /// </summary>
        /// <returns>A PrevoiusUser object.</returns>
        public PreviousUser GetPreviousUser()
        {
            // Returns the single stored PreviousUser, or null when none exists.
            // InsertOrUpdatePreviousUser keeps at most one.
            var result = Realm.GetInstance().All<PreviousUser>();
            if (result.Count() == 0)
            {
                return null;
            }
            else
            {
                return result.First();
            }
        }

        /// <summary>
        /// Inserts or updates previoususer to realm db.
        /// </summary>
        /// <param name="userid">User Id.</param>
        public void InsertOrUpdatePreviousUser(string userId)
        {
            PreviousUser user = new PreviousUser
            {
                UserId = userId,
            };
            var realm = Realm.GetInstance();
            using (var transaction = realm.BeginWrite())
            {
                // Removing every PreviousUser first keeps just one record. It also means the plain
                // Add, which has no update flag, cannot collide with a previous record's key.
                realm.RemoveAll<PreviousUser>();
                realm.Add(user);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Updates UserOfflineIds to the realm db.
        /// </summary>
        /// <param name="id">Id of User.</param>
        /// <param name="status">Status.</param>
        public void UpdateUserOfflineIds(int id, Status status)
        {
            var realm = Realm.GetInstance();
            // Only the stored PreviousUser whose key equals App.UserId is changed. If there is
            // none, the method returns before opening a transaction.
            var user = realm.Find<PreviousUser>(App.UserId);
            if (user == null)
            {
                return;
            }
            using (var transaction = realm.BeginWrite())
            {
                // READ adds the id only if it is absent, so the list holds no duplicates. DOWNLOAD
                // removes it only if present. Any other status leaves the list unchanged.
                if (status == Status.READ && !user.OfflineContentIds.Contains(id))
                {
                    user.OfflineContentIds.Add(id);
                }
                else if (status == Status.DOWNLOAD && user.OfflineContentIds.Contains(id))
                {
                    user.OfflineContentIds.Remove(id);
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Gets the type of the content byt matching passed content id.
        /// </summary>
        /// <returns>Format of the content.</returns>
        /// <param name="id">Id of Content.</param>
        public string GetContentType(int id)
        {
            // The null-conditional returns null when no product has this id.
            return GetProduct(id)?.Format;
        }
       
        /// <summary>
        /// Function to clear cmi data for reattempt.
        /// </summary>
        public void ClearCmiData(int productId)
        {
            var realm = Realm.GetInstance();
            // The CMI data is cleared on the product's relevant assignment only, as picked by
            // AssignmentHelper. Other assignments of the product keep theirs.
            var relevantAssignment = AssignmentHelper.GetRelevantAssignment(GetProduct(productId));
            using (var transaction = realm.BeginWrite())
            {
                relevantAssignment.CmiData = null;
                transaction.Commit();
            }
        }

        /// <summary>
        /// Function to update realmdb with exam data
        /// </summary>
        public void AddExam(Exam exam)
        {
            var realm = Realm.GetInstance();
            using (var transaction = realm.BeginWrite())
            {
                // Upsert, so saving an exam with an existing key replaces the stored exam.
                realm.Add(exam, true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Function to add submit data
        /// </summary>
        public void AddSubmitData(int id, ExamIdModel submitData, string productExamId, ExamSubmitModel examSubmitModel)
        {
            var realm = Realm.GetInstance();
            var testProduct = GetProduct(id);
            // When the product has no relevant assignment, the method returns without storing
            // anything.
            var productAssignment = AssignmentHelper.GetRelevantAssignment(testProduct);

            if (productAssignment == null)
            {
                return;
            }
            try
            {
                // The first call for an assignment stores submitData and ignores productExamId and
                // examSubmitModel. Later calls append examSubmitModel to every entry whose
                // ProductExamId matches. If no entry matches, nothing is stored. For example, a
                // first call stores an ExamIdModel, and a second call with that model's
                // ProductExamId adds one submit model under it.
                if (productAssignment.Examid.Count == 0)
                {
                    try
                    {
                        realm.Write(() =>
                        {
                            productAssignment.Examid.Add(submitData);
                        });
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Exception e " + e);
                    }
                }
                else
                {
                    foreach (var examid in productAssignment.Examid)
                    {

                        if (examid.ProductExamId == productExamId)
                        {
                            // Each append runs in its own Write, so earlier appends stay even if a
                            // later one throws. The outer catch only logs.
                            realm.Write(() =>
                            {
                                examid.ExamSubmitModel.Add(examSubmitModel);
                            });
                        }
                    }

                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception e " + e);
            }
        }

        /// <summary>
        /// Function to get submit data
        /// </summary>
        public IList<ExamSubmitModel> GetSubmitData(int id, string productExamId)
        {
            // The matching submit models are gathered into a new list. The list is new, but its
            // items are the stored Realm objects. Nonexistent or unmatched exam ids yield an empty
            // list.
            IList<ExamSubmitModel> additionalItemIdList = new List<ExamSubmitModel>();
            var realm = Realm.GetInstance();
            var relevantAssignment = AssignmentHelper.GetRelevantAssignment(GetProduct(id));
            foreach (var examid in relevantAssignment.Examid)
            {
                if (examid.ProductExamId == productExamId)
                {
                    foreach (var data in examid.ExamSubmitModel)
                    {
                        additionalItemIdList.Add(data);
                    }
                }
            }
            return additionalItemIdList;
        }

        // check if item revision Id is present in database
        public bool CheckItemRevisionID(int id, int itemRevesionId, string productExamid)
        {
            var realm = Realm.GetInstance();
            var testProduct = GetProduct(id);
            var productAssignment = AssignmentHelper.GetRelevantAssignment(testProduct);
            try
            {
                // Returns true as soon as a submit model under a matching, non-null exam entry has
                // the given item revision id. It returns false otherwise, including when an
                // exception is caught and logged.
                if (productAssignment.Examid.Count != 0)
                {
                    foreach (var examid in productAssignment.Examid)
                    {
                        if (examid != null)
                        {
                            if (examid.ProductExamId == productExamid)
                            {
                                foreach (var data in examid.ExamSubmitModel)
                                {
                                    if (data.ItemRevesionId == itemRevesionId)
                                    {
                                        return true;
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception e " + e);
            }
            return false;
        }

        /// <summary>
        /// Function to update submit data to realmdb
        /// </summary>
        public void UpdateSubmitData(int id, ExamSubmitModel examSubmitModel, string productExamId, int itemRevisionId)
        {
            var realm = Realm.GetInstance();
            // Every submit model under a matching exam entry with the given revision id is
            // overwritten, each in its own transaction.
            var relevantAssignment = AssignmentHelper.GetRelevantAssignment(GetProduct(id));
            foreach (var examid in relevantAssignment.Examid)
            {
                if (examid.ProductExamId == productExamId)
                {
                    foreach (var data in examid.ExamSubmitModel)
                    {
                        if (data.ItemRevesionId == itemRevisionId)
                        {
                            using (var transaction = realm.BeginWrite())
                            {
                                data.ExamId = examSubmitModel.ExamId;
                                data.Submit = examSubmitModel.Submit;
                                // The revision id is replaced too, so a later lookup must use the
                                // incoming model's ItemRevesionId rather than the one passed in.
                                data.ItemRevesionId = examSubmitModel.ItemRevesionId;
                                data.TimeSpent = examSubmitModel.TimeSpent;

                                // Every stored answer is set to the incoming model's first answer.
                                // The incoming model must therefore carry at least one answer
                                // whenever stored answers exist.
                                foreach (var item in data.UserAnswer)
                                {
                                    item.Id = examSubmitModel.UserAnswer[0].Id;
                                    item.Answer = examSubmitModel.UserAnswer[0].Answer;
                                }

                                transaction.Commit();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Function to clear ExamData from realm db
        /// </summary>
        public void ClearExamData(int productId)
        {
            // The exam entries come from the product's relevant assignment, so the product must be
            // stored and have one.
            var relevantAssignment = AssignmentHelper.GetRelevantAssignment(GetProduct(productId));
            var examme = relevantAssignment.Examid;
            var realm = Realm.GetInstance();
            // Objects are removed innermost first: answers, then the submit model that held them,
            // then the exam entry. Each removal commits in its own transaction.
            foreach (var examid in examme)
            {
                foreach (var examSubmit in examid.ExamSubmitModel)
                {
                    foreach (var item in examSubmit.UserAnswer)
                    {
                        using (var transaction = realm.BeginWrite())
                        {
                            realm.Remove(item);
                            transaction.Commit();
                        }
                    }

                    using (var transaction = realm.BeginWrite())
                    {
                        realm.Remove(examSubmit);
                        transaction.Commit();
                    }
                }

                using (var transaction = realm.BeginWrite())
                {
                    realm.Remove(examid);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Function to update attempt from config
        /// </summary>
        public void UpdateAttemptFromConfig(Product product, int attempt)
        {
            var realm = Realm.GetInstance();
            var relevantAssignment = AssignmentHelper.GetRelevantAssignment(product);

            // LastAttempt is overwritten on the relevant assignment. The IN_COMPLETE dashboard
            // filter compares this value against AttemptLimit.
            using (var transaction = realm.BeginWrite())
            {
                relevantAssignment.LastAttempt = attempt;
                transaction.Commit();
            }
        }

        /// <summary>
        /// Function to get filtered Dashboard assignments
        /// </summary>
        public Dictionary<DashCategories, List<Assignment>> GetFilteredDashboardAssignments(CourseCardTypes courseType)
        {
            var assignments = new Dictionary<DashCategories, List<Assignment>>();
            DateTime diff = DateTime.Today.AddDays(10);

            // All assignments are loaded once in Order sequence and shared by both bucket queries.
            // With limitQuery set, the queries stop early.
            List<Assignment> allAssignments = Realm.GetInstance().All<Assignment>().OrderBy(item => item.Order).ToList();

            // The first bucket holds assignments ending within ten days; the second comes from
            // FetchAssignmentsPostTenDays.
            assignments.Add(DashCategories.COURSES_FOR_NEXT_TEN, FetchAssignmentsEndingInTenDays(courseType, allAssignments, true));
            assignments.Add(DashCategories.EVERYTHING_ELSE, FetchAssignmentsPostTenDays(courseType, allAssignments, true));

            return assignments;
        }

        /// <summary>
        /// Function to get the assignments ending within the next ten days for the given card type
        /// </summary>
        public List<Assignment> FetchAssignmentsEndingInTenDays(CourseCardTypes type, List<Assignment> allAssignments = null, bool limitQuery = false)
        {
            var realm = Realm.GetInstance();
            // Callers that pass no list get a fresh query here, ordered the same way as
            // GetFilteredDashboardAssignments.
            if (allAssignments == null)
            {
                allAssignments = realm.All<Assignment>().OrderBy(item => item.Order).ToList();
            }

            // Dates are compared by their date part only, so the window runs from today through
            // today plus ten days, both ends included.
            DateTime diff = DateTime.Today.AddDays(10);
            DateTime today = DateTime.Today;
            var filteredAssignments = new List<Assignment>();

            switch (type)
            {
                case CourseCardTypes.IN_COMPLETE:
                    for (int i = 0; i < allAssignments.Count; i++)
                    {
                        var assignment = allAssignments[i];
                        // An assignment qualifies when its last attempt status is not
                        // NOT_ATTEMPTED, and either the status is IN_COMPLETE or attempts remain.
                        // Both comparisons ignore case. For example, a status of "in_complete"
                        // passes whatever the attempt count. A different status with LastAttempt 2
                        // and AttemptLimit 2 fails, while LastAttempt 1 with AttemptLimit 2
                        // passes.
                        if (!string.Equals(assignment.LastAttemptStatus, "NOT_ATTEMPTED", StringComparison.OrdinalIgnoreCase)
                            && (string.Equals(assignment.LastAttemptStatus, "IN_COMPLETE", StringComparison.OrdinalIgnoreCase) || assignment.LastAttempt < assignment.AttemptLimit))
                        {
                            // The assignment must be running today: it started on or before today
                            // and ends on or after today. Each date is turned to text and parsed
                            // back before only its date part is compared.
                            if (DateTime.Parse(assignment.EndAt.ToString()).Date >= DateTime.Today.Date
                                && DateTime.Parse(assignment.StartAt.ToString()).Date <= DateTime.Today.Date)
                            {
                                // The end date must also fall no later than today plus ten days.
                                // An end ten days out is included, while an end eleven days out is
                                // left out.
                                if (assignment.EndAt.ToString() != null && DateTime.Parse(assignment.EndAt.ToString()).Date <= diff.Date)
                                {
                                    filteredAssignments.Add(assignment);
                                }

                                // With limitQuery set, the loop stops once the list holds more
                                // than five entries, so at most six are returned. This break
                                // leaves the for loop, not the switch.
                                if (limitQuery && filteredAssignments.Count > 5)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    break;

                case CourseCardTypes.NOT_ATTEMPTED:
                    for (int i = 0; i < allAssignments.Count; i++)
                    {
                        var assignment = allAssignments[i];
                        // This case tests ProductStatus, not LastAttemptStatus, but applies the
                        // same running-today and ten-day checks.
                        if (string.Equals(assignment.ProductStatus, "NOT_ATTEMPTED", StringComparison.OrdinalIgnoreCase))
                        {
                            if (DateTime.Parse(assignment.EndAt.ToString()).Date >= DateTime.Today.Date
                                && DateTime.Parse(assignment.StartAt.ToString()).Date <= DateTime.Today.Date)
                            {
                                if (assignment.EndAt.ToString() != null && DateTime.Parse(assignment.EndAt.ToString()).Date <= diff.Date)
                                {
                                    filteredAssignments.Add(assignment);
                                }

                                if (limitQuery && filteredAssignments.Count > 5)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    break;

                case CourseCardTypes.ASSIGNED_TO_ME:
                    for (int i = 0; i < allAssignments.Count; i++)
                    {
                        var assignment = allAssignments[i];
                        // Assigned items need only an end date between today and today plus ten
                        // days. Neither status nor start date is checked here.
                        if (assignment.EndAt.ToString() != null
                            && DateTime.Parse(assignment.EndAt.ToString()).Date <= diff.Date
                            && DateTime.Parse(assignment.EndAt.ToString()).Date >= today)
                        {
                            filteredAssignments.Add(assignment);
                        }

                        // Here the limit is checked on every pass, not only after a date match,
                        // but the six-item cap is the same.
                        if (limitQuery && filteredAssignments.Count > 5)
                        {
                            break;
                        }
                    }
                    break;
            }

            // A card type not handled by the switch returns an empty list.
            return filteredAssignments;
        }
    }
}
