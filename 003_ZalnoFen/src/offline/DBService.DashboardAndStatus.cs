/*
 * Reads and writes the local Realm store that backs the dashboard, the library, favourites,
 * assignment progress and the tenant list. FetchDashboardData filters the current tenant's
 * unenrolled assignments of one type by tab, then places each one into status cards that can
 * overlap and sorts each card. The tab availability checks use the same product-type filters to
 * report whether a tab would have any rows. Assignment update methods open one write, find a
 * single assignment and change its fields; most catch and ignore exceptions, so a failed update
 * leaves the store unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using Realms;
namespace ZalnoFen.offline
{
    public partial class DBService
    {
        /// <summary>
        /// Builds the card map for one dashboard tab. Every tab case keeps only assignments of the
        /// given type that belong to App.TenantID and are not enrolled. The assignments are then
        /// tested against five independent card rules, so one assignment can appear in several
        /// cards.
        /// </summary>
        public Dictionary<CourseCardTypes, List<Assignment>> FetchDashboardData(CourseTabTypes courseTabType, int assignmentType)
        {
            Realm _realm = Realm.GetInstance();
            Dictionary<CourseCardTypes, List<Assignment>> cardAssignmentsdictionary = new Dictionary<CourseCardTypes, List<Assignment>>();

            // Starts empty so that a tab value with no case below gives an empty ASSIGNED_TO_ME
            // card and empty status cards instead of failing.
            var assignedAssignments = new List<Assignment>();
            switch (courseTabType)
            {
                case CourseTabTypes.ALL:
                    assignedAssignments = _realm.All<Assignment>().Where(item => item.TenantId == App.TenantID && item.Type == assignmentType && item.IsEnrolled == false).ToList();
                    break;
                case CourseTabTypes.E_LEARNING:
                    // The e-learning names are lowercased before comparing, and Equals inside the
                    // query compares exactly. A stored ProductType of "COURSE" therefore does not
                    // match here, but "course" does.
                    string course = ProductType.COURSE.ToString().ToLower();
                    string ebook = ProductType.EBOOK.ToString().ToLower();
                    string video = ProductType.VIDEO.ToString().ToLower();
                    string journal = ProductType.JOURNAL.ToString().ToLower();
                    string article = ProductType.ARTICLE.ToString().ToLower();
                    string volume = ProductType.VOLUME.ToString().ToLower();
                    string exam = ProductType.EXAM.ToString().ToLower();
                    string external = ProductType.EXTERNAL.ToString().ToLower();
                    string collection = ProductType.COLLECTION.ToString().ToLower();
                    string issue = ProductType.ISSUE.ToString().ToLower();
                    string audio = ProductType.AUDIO.ToString().ToLower();
                    assignedAssignments = _realm.All<Assignment>().Where(item => (item.ProductType.Equals(course) || item.ProductType.Equals(ebook) || item.ProductType.Equals(video) || item.ProductType.Equals(journal) || item.ProductType.Equals(article) || item.ProductType.Equals(exam) || item.ProductType.Equals(external) || item.ProductType.Equals(collection) || item.ProductType.Equals(issue) || item.ProductType.Equals(audio) || item.ProductType.Equals(volume)) && item.Type == assignmentType && item.IsEnrolled == false && item.TenantId == App.TenantID).ToList();
                    break;
                case CourseTabTypes.WEBINAR:
                    // These enum names are used exactly as ToString returns them, without
                    // lowercasing. The stored value must have the same casing as the enum member
                    // name.
                    string webinar = ProductType.webinar.ToString();
                    assignedAssignments = _realm.All<Assignment>().Where(item => item.ProductType.Equals(webinar) && item.Type == assignmentType && item.IsEnrolled == false && item.TenantId == App.TenantID).ToList();
                    break;
                case CourseTabTypes.CLASSROOM:
                    string phy = ProductType.physicalClassroom.ToString();
                    string virtualcl = ProductType.virtualClassroom.ToString();
                    string cls_room = ProductType.classroom.ToString();
                    assignedAssignments = _realm.All<Assignment>().Where(item => (item.ProductType.Equals(phy) || item.ProductType.Equals(virtualcl) || item.ProductType.Equals(cls_room)) && item.Type == assignmentType && item.IsEnrolled == false && item.TenantId == App.TenantID).ToList();
                    break;
                case CourseTabTypes.TRAINING_PROGRAMS:
                    string trainingProgram = ProductType.trainingProgram.ToString();
                    assignedAssignments = _realm.All<Assignment>().Where(item => item.ProductType.Equals(trainingProgram) && item.Type == assignmentType && item.IsEnrolled == false && item.TenantId == App.TenantID).ToList();
                    break;
            }

            // ASSIGNED_TO_ME holds the whole filtered set, and the status cards are subsets of it.
            cardAssignmentsdictionary.Add(CourseCardTypes.ASSIGNED_TO_ME, assignedAssignments);
            // Adds the five status cards by casting the integers 0 to 4. The loop below indexes
            // IN_COMPLETE, NOT_ATTEMPTED, COMPLETED, UPCOMING and OVERDUE, so those must be the
            // enum values 0 to 4. ASSIGNED_TO_ME must lie outside that range, or Add throws on the
            // duplicate key.
            for (int cardType = 0; cardType < 5; cardType++)
                cardAssignmentsdictionary.Add((CourseCardTypes) cardType, new List<Assignment>());

            // Each if below is tested on its own, with no else between them. An assignment is
            // added to every card whose rule it meets.
            for (int index = 0; index < assignedAssignments.Count; index++)
            {
                // An assignment goes to IN_COMPLETE if feedback still has to be submitted, at any
                // time. Otherwise it needs a LastAttemptStatus other than NOT_ATTEMPTED and a
                // PRESENT time. It also needs one of these: status IN_COMPLETE, an audio, video or
                // ebook product, or attempts left. For example, LastAttemptStatus "failed" with
                // LastAttempt 1, AttemptLimit 3 and a PRESENT time qualifies because 1 < 3.
                if ((CommonUtils.GetInstance().IsFeedbackSubmitStatusNeeded(assignedAssignments[index], false)) || (!(string.Equals(assignedAssignments[index].LastAttemptStatus, "NOT_ATTEMPTED", StringComparison.OrdinalIgnoreCase)) && ((string.Equals(assignedAssignments[index].LastAttemptStatus, "IN_COMPLETE", StringComparison.OrdinalIgnoreCase) || assignedAssignments[index].ProductType.Equals(ProductType.AUDIO.ToString().ToLower()) || assignedAssignments[index].ProductType.Equals(ProductType.VIDEO.ToString().ToLower()) || assignedAssignments[index].ProductType.Equals(ProductType.EBOOK.ToString().ToLower()) || assignedAssignments[index].LastAttempt < assignedAssignments[index].AttemptLimit)) && AssignmentHelper.GetAssignmentTime(assignedAssignments[index]) == AssignmentTime.PRESENT))
                    cardAssignmentsdictionary[CourseCardTypes.IN_COMPLETE].Add(assignedAssignments[index]);

                // This rule reads ProductStatus, while the rule above reads LastAttemptStatus. The
                // two fields can place an assignment differently.
                if (string.Equals(assignedAssignments[index].ProductStatus, "NOT_ATTEMPTED", StringComparison.OrdinalIgnoreCase) && AssignmentHelper.GetAssignmentTime(assignedAssignments[index]) == AssignmentTime.PRESENT)
                    cardAssignmentsdictionary[CourseCardTypes.NOT_ATTEMPTED].Add(assignedAssignments[index]);

                // Any finished status counts as completed only when no feedback is pending. A
                // "passed" assignment that still needs feedback goes to IN_COMPLETE instead.
                if ((string.Equals(assignedAssignments[index].ProductStatus, "COMPLETED", StringComparison.OrdinalIgnoreCase) || string.Equals(assignedAssignments[index].ProductStatus, "PASSED", StringComparison.OrdinalIgnoreCase) || string.Equals(assignedAssignments[index].ProductStatus, "FAILED", StringComparison.OrdinalIgnoreCase) || string.Equals(assignedAssignments[index].ProductStatus, "BROWSED", StringComparison.OrdinalIgnoreCase))
                    && !CommonUtils.GetInstance().IsFeedbackSubmitStatusNeeded(assignedAssignments[index], false))
                    cardAssignmentsdictionary[CourseCardTypes.COMPLETED].Add(assignedAssignments[index]);

                // A FUTURE time qualifies an assignment here whatever its status. An explicit
                // UPCOMING status qualifies it even when its time is PRESENT or PAST.
                if (AssignmentHelper.GetAssignmentTime(assignedAssignments[index]) == AssignmentTime.FUTURE || string.Equals(assignedAssignments[index].ProductStatus, "UPCOMING", StringComparison.OrdinalIgnoreCase))
                    cardAssignmentsdictionary[CourseCardTypes.UPCOMING].Add(assignedAssignments[index]);

                // There are two ways in, and both need no pending feedback. One is an OVERDUE
                // status. The other is a PAST time together with a NOT_ATTEMPTED or IN_COMPLETE
                // ProductStatus. A past, completed assignment therefore stays out of this card.
                if ((string.Equals(assignedAssignments[index].ProductStatus, "OVERDUE", StringComparison.OrdinalIgnoreCase) && !CommonUtils.GetInstance().IsFeedbackSubmitStatusNeeded(assignedAssignments[index], false)) ||
                    (AssignmentHelper.GetAssignmentTime(assignedAssignments[index]) == AssignmentTime.PAST && !CommonUtils.GetInstance().IsFeedbackSubmitStatusNeeded(assignedAssignments[index], false) && (string.Equals(assignedAssignments[index].ProductStatus, "NOT_ATTEMPTED", StringComparison.OrdinalIgnoreCase) || string.Equals(assignedAssignments[index].ProductStatus, "IN_COMPLETE", StringComparison.OrdinalIgnoreCase))))
                    cardAssignmentsdictionary[CourseCardTypes.OVERDUE].Add(assignedAssignments[index]);
            }
            // Cards that look ahead are sorted ascending: upcoming by start, and not-attempted and
            // in-progress by deadline, so the nearest deadline comes first.
            cardAssignmentsdictionary[CourseCardTypes.UPCOMING] = cardAssignmentsdictionary[CourseCardTypes.UPCOMING].OrderBy(e => e.StartAt).ToList();
            cardAssignmentsdictionary[CourseCardTypes.NOT_ATTEMPTED] = cardAssignmentsdictionary[CourseCardTypes.NOT_ATTEMPTED].OrderBy(e => e.EndAt).ToList();
            cardAssignmentsdictionary[CourseCardTypes.IN_COMPLETE] = cardAssignmentsdictionary[CourseCardTypes.IN_COMPLETE].OrderBy(e => e.EndAt).ToList();
            // Overdue, completed and the full assigned list show the latest EndAt first. Each card
            // is replaced with a new sorted list.
            cardAssignmentsdictionary[CourseCardTypes.OVERDUE] = cardAssignmentsdictionary[CourseCardTypes.OVERDUE].OrderByDescending(e => e.EndAt).ToList();
            cardAssignmentsdictionary[CourseCardTypes.COMPLETED] = cardAssignmentsdictionary[CourseCardTypes.COMPLETED].OrderByDescending(e => e.EndAt).ToList();
            cardAssignmentsdictionary[CourseCardTypes.ASSIGNED_TO_ME] = cardAssignmentsdictionary[CourseCardTypes.ASSIGNED_TO_ME].OrderByDescending(e => e.EndAt).ToList();

            return cardAssignmentsdictionary;
        }

        public List<Product> FetchLibraryProducts()
        {
            // Library products are the current tenant's items with open or selective open access.
            return Realm.GetInstance().All<Product>().Where(item => item.TenantId == App.TenantID && (item.AccessType == (int)AccessType.OPEN_ACCESS || item.AccessType == (int)AccessType.OPEN_SELECTIVE_ACCESS)).ToList() ?? new List<Product>();
        }

        /// <summary>
        /// Resolves each subscription assignment to its product through GetProduct. Assignments
        /// with no local product are skipped, and a product referenced by two assignments is added
        /// twice.
        /// </summary>
        public List<Product> FetchB2CLibraryProducts()
        {
            // USER_SUBSCRIPTION selects library assignments across all tenants, not just the current one.
            List<Assignment> b2cLibraryAssignments = Realm.GetInstance().All<Assignment>().Where(item => item.Type == (int)AssignmentType.USER_SUBSCRIPTION).ToList();
            List<Product> b2cLibraryProducts = new List<Product>();
            foreach(var assignment in b2cLibraryAssignments)
            {
                Product product = GetProduct(assignment.ProductId);
                if (product != null)
                {
                    b2cLibraryProducts.Add(product);
                }
            }
            return b2cLibraryProducts;
        }

        public void DeleteB2CLibraryAssignments()
        {
            Realm _realm = Realm.GetInstance();
            // The query is copied into a list before the write, so the loop walks a fixed list
            // while objects are removed from the store.
            List<Assignment> libAssignments = _realm.All<Assignment>().Where(item => item.Type == (int)AssignmentType.USER_SUBSCRIPTION).ToList();
            // All removals happen in one write, so either every matched assignment is deleted or
            // none is.
            _realm.Write(() =>
            {
                foreach (Assignment assignment in libAssignments)
                {
                    _realm.Remove(assignment);
                }
            });
        }

        public void DeleteB2CLibraryProducts()
        {
            Realm _realm = Realm.GetInstance();
            // Library products are picked by their own b2cLibraryItem flag, not through the
            // subscription assignments. These are two separate sets.
            List<Product> libProducts = _realm.All<Product>().Where(item => item.b2cLibraryItem == true).ToList();
            _realm.Write(() =>
            {
                foreach (Product product in libProducts)
                {
                    _realm.Remove(product);
                }
            });
        }

        /// <summary>
        /// Removes every assignment stored under the given tenant id in a single write. A tenant id
        /// with no matches results in an empty write.
        /// </summary>
        public void DeleteAccountAssignments(string tenantId)
        {
            Realm _realm = Realm.GetInstance();
            List<Assignment> assignments = _realm.All<Assignment>().Where(item => item.TenantId == tenantId).ToList();
            _realm.Write(() =>
            {
                foreach (Assignment assignment in assignments)
                {
                    _realm.Remove(assignment);
                }
            });
        }

        /// <summary>
        /// Same pattern for products. Assignments for the tenant are left alone unless
        /// DeleteAccountAssignments is also called.
        /// </summary>
        public void DeleteAccountProducts(string tenantId)
        {
            Realm _realm = Realm.GetInstance();
            List<Product> products = _realm.All<Product>().Where(item => item.TenantId == tenantId).ToList();
            _realm.Write(() =>
            {
                foreach (Product product in products)
                {
                    _realm.Remove(product);
                }
            });
        }

        /// <summary>
        /// Looks up FavouriteProduct by primary key using the product id. Existence alone means the
        /// product is a favourite.
        /// </summary>
        public bool isFavourite(int ProductId)
        {
            Realm _realm = Realm.GetInstance();
            FavouriteProduct favouriteProduct = _realm.Find<FavouriteProduct>(ProductId);
            if (favouriteProduct != null)
                return true;
            return false;
        }

        /// <summary>
        /// Keeps the order returned by GetFavourites. Favourites whose product is no longer stored
        /// locally are left out of the result.
        /// </summary>
        public List<Product> FetchFavoriteProducts()
        {
            Realm _realm = Realm.GetInstance();
            List<FavouriteProduct> favourites = GetFavourites();
            List<Product> listofproducts = new List<Product>();
            foreach (FavouriteProduct favouriteProduct in favourites)
            {
                Product eachProduct = GetProduct(favouriteProduct.ProductId);
                if (eachProduct != null)
                {
                    listofproducts.Add(eachProduct);
                }
            }
            return listofproducts;
        }

        /// <summary>
        /// The id is a product id. The assignment to change is chosen by GetRelevantAssignment from
        /// that product.
        /// </summary>
        public void UpdateAssignmentStatus(int id, string status)
        {
            try
            {
                Realm _realm = Realm.GetInstance();
                using (Transaction transaction = _realm.BeginWrite())
                {
                    // The lookup and the writes happen while the transaction is open, because
                    // managed Realm objects can only be changed inside a write.
                    var userAssignmentData = AssignmentHelper.GetRelevantAssignment(GetProduct(id));

                    if (userAssignmentData != null)
                    {
                        userAssignmentData.ProductStatus = status;
                        // CourseStatus moves to "COMPLETED" only when IsCourseCompleted accepts
                        // the new status. Otherwise it keeps its current value, so this path never
                        // moves it back from completed.
                        userAssignmentData.CourseStatus = CommonUtils.GetInstance().IsCourseCompleted(status) ? "COMPLETED" : userAssignmentData.CourseStatus;
                        userAssignmentData.LastAttemptStatus = status;
                    }

                    // If anything above throws, Commit is skipped. Disposing the uncommitted
                    // transaction discards the changes, and the catch returns normally.
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Here the id goes straight to GetAssignment rather than through a product lookup.
        /// </summary>
        public void UpdateAssignmentAttempt(int id, int attempt)
        {
            try
            {
                Realm _realm = Realm.GetInstance();
                using (Transaction transaction = _realm.BeginWrite())
                {

                    var userAssignmentData = GetAssignment(id);

                    if (userAssignmentData!=null)
                    userAssignmentData.LastAttempt = (attempt == 0 ? 1 : attempt);

                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Reads the training plan before the write and then links it to the new status inside the
        /// write.
        /// </summary>
        public void UpdateTrainingPlanStatus(int id, TrainingAssignmentStatus status)
        {
            try
            {
                var _realm = Realm.GetInstance();
                var existingTrainingPlan = GetTrainingPlan(id);

                _realm.Write(() =>
                {
                    var old_status = _realm.Find<TrainingAssignmentStatus>(id);
                    // With update set to true, Add inserts the status or replaces the stored one
                    // that has the same primary key.
                    _realm.Add(status, update: true);
                    // When no plan is stored for the id, the status is still saved but nothing
                    // links to it.
                    if (existingTrainingPlan != null)
                        existingTrainingPlan.Report = status;
                });
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Same lookup as UpdateAssignmentStatus, but LastAttemptStatus is left as it is.
        /// </summary>
        public void UpdateProductStatus(int id, string status)
        {
            try
            {
                Realm _realm = Realm.GetInstance();

                using (Transaction transaction = _realm.BeginWrite())
                {
                    var userAssignmentData = AssignmentHelper.GetRelevantAssignment(GetProduct(id));
                    if (userAssignmentData != null)
                    {
                        userAssignmentData.ProductStatus = status;
                        userAssignmentData.CourseStatus = CommonUtils.GetInstance().IsCourseCompleted(status) ? "COMPLETED" : userAssignmentData.CourseStatus;
                    }

                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Finds the assignment directly by id and sets only ProductStatus. CourseStatus is not
        /// derived here.
        /// </summary>
        public void UpdateAssignmentProductStatus(int id, string status)
        {
            try
            {
                Realm _realm = Realm.GetInstance();

                using (Transaction transaction = _realm.BeginWrite())
                {
                    var userAssignmentData = GetAssignment(id);
                    if (userAssignmentData != null)
                    {
                        userAssignmentData.ProductStatus = status;
                    }

                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Resolves the assignment by product id and changes only LastAttemptStatus.
        /// </summary>
        public void UpdateAssignmentLastAttemptStatus(int id, string status)
        {
            try
            {
                Realm _realm = Realm.GetInstance();

                using (Transaction transaction = _realm.BeginWrite())
                {
                    var userAssignmentData = AssignmentHelper.GetRelevantAssignment(GetProduct(id));
                    if (userAssignmentData != null)
                    {
                        userAssignmentData.LastAttemptStatus = status;
                    }

                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Copies progress fields from freshly fetched data onto the stored assignment, all inside
        /// one write.
        /// </summary>
        public void UpdateAssignmentonRefresh(int id, Assignment newData)
        {
            try
            {
                Realm _realm = Realm.GetInstance();
                using (Transaction transaction = _realm.BeginWrite())
                {
                    var assignment = GetAssignment(id);

                    if (assignment != null)
                    {
                        // update for a basic assignment level
                        assignment.LastAttemptStatus = newData.LastAttemptStatus;
                        assignment.ProductStatus = newData.ProductStatus;
                        // The stored LastAttempt is taken from newData.Attempt, not from
                        // newData.LastAttempt.
                        assignment.LastAttempt = newData.Attempt;
                        assignment.CourseStatus = newData.CourseStatus;

                        // update at an assignmentactivity level
                        for (int assActIndex = 0; assActIndex < assignment.AssignmentActivity.Count; assActIndex++)
                        {
                            // Activities are paired by position, and the loop runs over the stored
                            // count. newData needs at least that many activities in the same
                            // order. A shorter list throws, and nothing is committed.
                            assignment.AssignmentActivity[assActIndex].ReadPercentage = newData.AssignmentActivity[assActIndex].ReadPercentage;
                            assignment.AssignmentActivity[assActIndex].Score = newData.AssignmentActivity[assActIndex].Score;
                            assignment.AssignmentActivity[assActIndex].IsExpired = newData.AssignmentActivity[assActIndex].IsExpired;
                            assignment.AssignmentActivity[assActIndex].ActualStartAt = newData.AssignmentActivity[assActIndex].ActualStartAt;
                            assignment.AssignmentActivity[assActIndex].ActualEndAt = newData.AssignmentActivity[assActIndex].ActualEndAt;
                            assignment.AssignmentActivity[assActIndex].ActualCredit = newData.AssignmentActivity[assActIndex].ActualCredit;
                            assignment.AssignmentActivity[assActIndex].MaxCredit = newData.AssignmentActivity[assActIndex].MaxCredit;
                            assignment.AssignmentActivity[assActIndex].Status = newData.AssignmentActivity[assActIndex].Status;

                            // The stored activity decides the branch. Survey activities copy only
                            // their survey item statuses by index, and other activities copy
                            // course status, statuses and attempt.
                            if (assignment.AssignmentActivity[assActIndex].IsSurveyActivity)
                            {
                                for (int assSurveyIndex = 0; assSurveyIndex < assignment.AssignmentActivity[assActIndex].AssignmentSurveyActivity.Count; assSurveyIndex++)
                                {
                                    assignment.AssignmentActivity[assActIndex].AssignmentSurveyActivity[assSurveyIndex].status = newData.AssignmentActivity[assActIndex].AssignmentSurveyActivity[assSurveyIndex].status;
                                }
                            }
                            else
                            {
                                assignment.AssignmentActivity[assActIndex].courseStatus = newData.AssignmentActivity[assActIndex].courseStatus;
                                assignment.AssignmentActivity[assActIndex].LastAttemptStatus = newData.AssignmentActivity[assActIndex].LastAttemptStatus;
                                assignment.AssignmentActivity[assActIndex].ProductStatus = newData.AssignmentActivity[assActIndex].ProductStatus;
                                assignment.AssignmentActivity[assActIndex].Attempt = newData.AssignmentActivity[assActIndex].Attempt;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                // Unlike the other updaters, this one publishes the exception under the
                // "C_AssignmentRefresh" key. The uncommitted changes are still discarded when the
                // transaction is disposed.
                App.PublishEvent.PublishExceptionEvent("C_AssignmentRefresh", ex);
            }
        }

        /// <summary>
        /// Replaces the whole tenant table in one transaction. An empty list leaves it empty, and
        /// exceptions are not caught.
        /// </summary>
        public void InsertTenants(List<Tenant> tenantList, bool forgotPassword = false)
        {
            var _realm = Realm.GetInstance();
            using (Transaction transaction = _realm.BeginWrite())
            {
                // Every stored tenant is cleared first, so tenants missing from tenantList or
                // rejected by the filter below disappear from the store.
                _realm.RemoveAll<Tenant>();
                foreach (Tenant tempTenant in tenantList)
                {
                    // The trimmed id is wrapped in dashes before the membership test, so it must
                    // match a whole dash-delimited entry. A null TenantId throws at Trim and
                    // aborts the transaction.
                    if (App.IPCHealthSupportingTenants.Contains("-" + tempTenant.TenantId.Trim()+ "-"))
                    {
                        // The personal tenant is kept only when forgotPassword is true. Every
                        // other supported tenant is always added.
                        if (!(tempTenant.TenantId.Trim() == App.Personal_TenantId) || forgotPassword)
                        {
                            _realm.Add(tempTenant, update: true);
                        }
                    }
                }
                transaction.Commit();
            }
        }

        public List<Tenant> FetchAllTenants()
        {
            // Returns every stored tenant without any App.TenantID filter.
            return Realm.GetInstance().All<Tenant>().ToList<Tenant>();
        }

        /// <summary>
        /// Copies only CertificateId and ActualCredit from the updated assignment. Other fields of
        /// updatedAssignment are ignored.
        /// </summary>
        public void UpdateAssignmentCertificate(int id, Assignment updatedAssignment)
        {
            try
            {
                Realm _realm = Realm.GetInstance();
                using (Transaction transaction = _realm.BeginWrite())
                {

                    var userAssignmentData = GetAssignment(id);

                    if (userAssignmentData != null)
                    {
                        userAssignmentData.CertificateId = updatedAssignment.CertificateId;
                        userAssignmentData.ActualCredit = updatedAssignment.ActualCredit;
                    }

                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Uses the same filter as the WEBINAR tab of FetchDashboardData. Any exception is reported
        /// as false.
        /// </summary>
        public bool isWebinarListAvailable(int assignmentType)
        {
            try
            {
                string webinar = ProductType.webinar.ToString();
                if (Realm.GetInstance().All<Assignment>().Where(item => item.ProductType.Equals(webinar)  && item.Type == assignmentType && item.IsEnrolled == false && item.TenantId == App.TenantID).Count() > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Matches the CLASSROOM tab filter, covering physical, virtual and plain classroom
        /// products. It returns true when at least one matches.
        /// </summary>
        public bool isClassroomListAvailable(int assignmentType)
        {
            try
            {
                string phy = ProductType.physicalClassroom.ToString();
                string virtualcl = ProductType.virtualClassroom.ToString();
                string cls_room = ProductType.classroom.ToString();
                if (Realm.GetInstance().All<Assignment>().Where(item => (item.ProductType.Equals(phy) || item.ProductType.Equals(virtualcl) || item.ProductType.Equals(cls_room)) && item.Type == assignmentType && item.IsEnrolled == false && item.TenantId == App.TenantID).Count() > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

     /// <summary>
     /// Matches the TRAINING_PROGRAMS tab filter. As with the other checks, a failure reads as no
     /// rows.
     /// </summary>
     public bool isTrainingProgramListAvailable(int assignmentType)
        {
            try
            {
                string trainingProgram = ProductType.trainingProgram.ToString() ;
                if (Realm.GetInstance().All<Assignment>().Where(item => item.ProductType.Equals(trainingProgram) && item.Type == assignmentType && item.IsEnrolled == false && item.TenantId == App.TenantID).Count() > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
