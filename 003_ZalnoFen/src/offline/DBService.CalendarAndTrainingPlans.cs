/*
 * Answers read-only questions for screens about e-learning lists, the calendar and training plans
 * or programs, plus one write that resets interrupted downloads, all against the local Realm
 * store. Each method opens its own Realm instance, queries Assignment, Product, ProductCollection
 * or TrainingPlanProducts rows, and builds dictionaries, counts or a status string in memory. The
 * training-plan and training-program methods rely on GetProduct and
 * GetAssignmentForProductUnderTrainingProgram to link collection rows to products and assignments.
 * An assignment whose AssignmentNumber is -1 is treated as if no assignment existed. No shared
 * state is kept between calls, so the methods can be called in any order.
 */
using System;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using Realms;
using System.Linq;
using ZalnoFen.Model;
using System.Web;
using ZalnoFen.Enumerations;
using System.Net.Http;
using System.IO.Compression;
using ZalnoFen.Model.Home;
using ZalnoFen.Model.Response;

namespace ZalnoFen.offline
{
    public partial class DBService
    {

        public bool isElearningListAvailable(int assignmentType)
        {
            try
            {
                // The product type names are lowercased before the query, and the comparison
                // inside it is case-sensitive, so a stored ProductType only matches if it is
                // stored in lowercase.
                string Course = ProductType.COURSE.ToString().ToLower();
                string Ebook = ProductType.EBOOK.ToString().ToLower();
                string Video = ProductType.VIDEO.ToString().ToLower();
                string Journal = ProductType.JOURNAL.ToString().ToLower();
                string Article = ProductType.ARTICLE.ToString().ToLower();
                string Exam = ProductType.EXAM.ToString().ToLower();
                string External = ProductType.EXTERNAL.ToString().ToLower();
                string Collection = ProductType.COLLECTION.ToString().ToLower();
                string Issue = ProductType.ISSUE.ToString().ToLower();
                string Audio = ProductType.AUDIO.ToString().ToLower();
                string Volume = ProductType.VOLUME.ToString().ToLower();

                // The query filters on the eleven listed product types, the requested assignment
                // type, not-enrolled rows and the current tenant; any exception during it makes
                // the method report false.
                Realm realm = Realm.GetInstance();
                IQueryable<Assignment> notenrolled = realm.All<Assignment>()
                .Where(item => (item.ProductType.Equals(Course) || item.ProductType.Equals(Ebook)
                || item.ProductType.Equals(Video) || item.ProductType.Equals(Journal) || item.ProductType.Equals(Article)
                || item.ProductType.Equals(Exam) || item.ProductType.Equals(External) || item.ProductType.Equals(Collection)
                || item.ProductType.Equals(Issue) || item.ProductType.Equals(Audio) || item.ProductType.Equals(Volume))
               && item.Type == assignmentType && item.IsEnrolled == false && item.TenantId == App.TenantID);
                // True as soon as at least one unenrolled assignment of a listed type exists for
                // this tenant.
                return (notenrolled.Count() > 0);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Puts every product left in the DOWNLOADING state back to DOWNLOAD, so a download cut off
        /// mid-way can be started again.
        /// </summary>
        public void ResetDownloadedProductsStatus()
        {
            try
            {
                List<Product> downloading = new List<Product>();
                Realm realm = Realm.GetInstance();
                downloading = realm.All<Product>().Where(item => item.DownloadStatus == (int)Enumerations.Status.DOWNLOADING).ToList();
                // Returning early when nothing is downloading avoids opening a write transaction
                // for no change.
                if (downloading.Count == 0)
                {
                    return;
                }
                // All status changes happen in one transaction and are committed together. Any
                // exception is swallowed below, so the caller gets no signal that the reset did
                // not happen.
                using (Transaction tr = realm.BeginWrite())
                {
                    foreach (Product data in downloading)
                    {
                        data.DownloadStatus = (int)Enumerations.Status.DOWNLOAD;
                    }
                    tr.Commit();
                }
                return;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Collects the assignments that start or end on the given day: the window runs from date
        /// up to, but not including, date plus 24 hours. For example, with date at midnight, an
        /// assignment starting at 09:00 that day is included, but one starting at the next midnight
        /// is not.
        /// </summary>
        public Dictionary<CalendarAssignmentTabs, List<Assignment>> FetchCalenderAssignments(DateTimeOffset date)
        {
            string TrainingProgram = ProductType.trainingProgram.ToString();
            Realm realm = Realm.GetInstance();
            DateTimeOffset EndDate = date.AddHours(24);
            Dictionary<CalendarAssignmentTabs, List<Assignment>> dataSource = new Dictionary<CalendarAssignmentTabs, List<Assignment>>();
            // The indexer assignments below add or replace entries, so STARTING and COMPLETING are
            // both present in the result whatever this loop adds.
            for (int i = 1; i < 2; i++)
            {
                dataSource.Add((CalendarAssignmentTabs)i, new List<Assignment>());
            }

            List<Assignment> startingAssignments = null, completingAssignments = null;
            // Only type 0 assignments of the current tenant are kept, and training program rows
            // are left out. An assignment that starts and ends inside the same window appears in
            // both lists.
            startingAssignments = realm.All<Assignment>()
                .Where(item => item.Type == 0 && item.StartAt >= date && item.StartAt < EndDate && item.ProductType != TrainingProgram && item.TenantId == App.TenantID).ToList();
            completingAssignments = realm.All<Assignment>()
                .Where(item => item.Type == 0 && item.EndAt >= date && item.EndAt < EndDate && item.ProductType != TrainingProgram && item.TenantId == App.TenantID).ToList();

            // Starting assignments are ordered by start time and completing ones by end time, both
            // earliest first.
            dataSource[Enumerations.CalendarAssignmentTabs.STARTING] = startingAssignments.OrderBy((e) => e.StartAt).ToList();
            dataSource[Enumerations.CalendarAssignmentTabs.COMPLETING] = completingAssignments.OrderBy((e) => e.EndAt).ToList();

            return dataSource;
        }

        /// <summary>
        /// Groups every type 0, non-training-program assignment of the tenant by day, keyed by a
        /// text date. Each day's inner dictionary always holds both a STARTING and a COMPLETING
        /// list, even if one stays empty.
        /// </summary>
        public Dictionary<string, Dictionary<CalendarAssignmentTabs, List<Assignment>>> FetchEntireCalenderAssignments()
        {
            Realm realm = Realm.GetInstance();
            string TrainingProgram = ProductType.trainingProgram.ToString();
            List<Assignment> assignments = realm.All<Assignment>().Where(item => item.Type == 0 && item.ProductType != TrainingProgram && item.TenantId == App.TenantID).ToList();
            Dictionary<string, Dictionary<CalendarAssignmentTabs, List<Assignment>>> dataSource = new Dictionary<string, Dictionary<CalendarAssignmentTabs, List<Assignment>>>();
            for (int i = 0; i < assignments.Count(); i++)
            {
                Assignment Assignment = assignments[i];
                // The key has two digits for the day, an abbreviated month name and a two-digit
                // year, and the month name follows the current culture. Callers must build lookup
                // keys the same way or they will not find the day. Date takes the calendar day of
                // the stored offset, not of the local time zone.
                string StartDate = Assignment.StartAt.Date.ToString("dd-MMM-yy");
                if (!dataSource.ContainsKey(StartDate))
                {
                    Dictionary<CalendarAssignmentTabs, List<Assignment>> dict = new Dictionary<CalendarAssignmentTabs, List<Assignment>>();
                    dict.Add(CalendarAssignmentTabs.STARTING, new List<Assignment>());
                    dict.Add(CalendarAssignmentTabs.COMPLETING, new List<Assignment>());
                    // The first assignment seen for a day creates that day's entry; later ones are
                    // appended to the existing list.
                    dict[CalendarAssignmentTabs.STARTING].Add(Assignment);
                    dataSource.Add(StartDate, dict);
                }
                else
                {
                    dataSource[StartDate][CalendarAssignmentTabs.STARTING].Add(Assignment);
                }

                // The same assignment is filed a second time under its end day. When start and end
                // fall on the same day, it lands in both lists of one entry.
                string EndDate = Assignment.EndAt.Date.ToString("dd-MMM-yy");
                if (!dataSource.ContainsKey(EndDate))
                {
                    Dictionary<CalendarAssignmentTabs, List<Assignment>> dict = new Dictionary<CalendarAssignmentTabs, List<Assignment>>();
                    dict.Add(CalendarAssignmentTabs.STARTING, new List<Assignment>());
                    dict.Add(CalendarAssignmentTabs.COMPLETING, new List<Assignment>());
                    dict[CalendarAssignmentTabs.COMPLETING].Add(Assignment);
                    dataSource.Add(EndDate, dict);
                }
                else
                {
                    dataSource[EndDate][CalendarAssignmentTabs.COMPLETING].Add(Assignment);
                }
            }
            // Lists keep the order in which the query returned the assignments; no sorting is done
            // here.
            return dataSource;
        }

        /// <summary>
        /// Uses the same 24-hour window as FetchCalenderAssignments but does not leave out training
        /// program rows. It can therefore return true for a day whose calendar lists come back
        /// empty.
        /// </summary>
        public bool IsDateHasAssignment(DateTimeOffset date)
        {
            Realm realm = Realm.GetInstance();
            DateTimeOffset EndDate = date.AddHours(24);
            int startAssignments = realm.All<Assignment>()
                .Where(item => item.Type == 0 && item.StartAt >= date && item.StartAt < EndDate && item.TenantId == App.TenantID).ToList().Count;
            int completeAssignments = realm.All<Assignment>()
                .Where(item => item.Type == 0 && item.EndAt >= date && item.EndAt < EndDate && item.TenantId == App.TenantID).ToList().Count;
            return (startAssignments > 0 || completeAssignments > 0);
        }

        /// <summary>
        /// Sorts one training plan session's assignments into card categories. The categories
        /// overlap, so one assignment can appear in several lists, for example both UPCOMING and
        /// NOT_ATTEMPTED.
        /// </summary>
        public Dictionary<CourseCardTypes, List<Assignment>> FetchAssignmentsForTrainingPlan(int trainingPlanId, string sessionName)
        {
            Realm realm = Realm.GetInstance();
            string TrainingProgram = ProductType.trainingProgram.ToString();
            Dictionary<CourseCardTypes, List<Assignment>> dataSource = new Dictionary<CourseCardTypes, List<Assignment>>();

            // Rows must match both the plan id and the session name exactly; training program rows
            // are left out.
            List<Assignment> assignedToMeAssignments = realm.All<Assignment>()
                .Where(item => item.Type == 0 && item.TrainingPlanId == trainingPlanId && item.ProductType != TrainingProgram && item.SessionName == sessionName).ToList();
            dataSource.Add(CourseCardTypes.ASSIGNED_TO_ME, assignedToMeAssignments);

            // Values 0 to 4 of CourseCardTypes are created as empty lists. Dictionary.Add throws
            // on a key that already exists, so this only works while ASSIGNED_TO_ME is outside
            // that range. The categories filled below must be inside it, or their lookups throw.
            for (int i = 0; i < 5; i++)
            {
                dataSource.Add((CourseCardTypes)i, new List<Assignment>());
            }
            for (int i = 0; i < assignedToMeAssignments.Count; i++)
            {
                // In-progress rule: a pending feedback submission alone is enough. Otherwise the
                // last attempt must not be NOT_ATTEMPTED, must be IN_COMPLETE, or be audio, video
                // or ebook, or have attempts left below AttemptLimit, and the helper's time value
                // must be 0.
                if (CommonUtils.GetInstance().IsFeedbackSubmitStatusNeeded(assignedToMeAssignments[i]) ||
                    (!string.Equals(assignedToMeAssignments[i].LastAttemptStatus, LastAttemptStatus.NOT_ATTEMPTED, StringComparison.OrdinalIgnoreCase) &&
                    (string.Equals(assignedToMeAssignments[i].LastAttemptStatus, "IN_COMPLETE", StringComparison.OrdinalIgnoreCase) ||
                    assignedToMeAssignments[i].ProductType.Equals(ProductType.AUDIO.ToString().ToLower()) ||
                    assignedToMeAssignments[i].ProductType.Equals(ProductType.VIDEO.ToString().ToLower()) ||
                    assignedToMeAssignments[i].ProductType.Equals(ProductType.EBOOK.ToString().ToLower()) ||
                    assignedToMeAssignments[i].LastAttempt < assignedToMeAssignments[i].AttemptLimit) &&
                    (int)ZalnoFen.Helper.AssignmentHelper.GetAssignmentTime(assignedToMeAssignments[i]) == 0))
                {
                    dataSource[CourseCardTypes.IN_COMPLETE].Add(assignedToMeAssignments[i]);
                }
                // Not-attempted requires the product status NOT_ATTEMPTED together with the same
                // time value 0 used above.
                if (string.Equals(assignedToMeAssignments[i].ProductStatus, CourseStatus.NOT_ATTEMPTED, StringComparison.OrdinalIgnoreCase) &&
                    (int)ZalnoFen.Helper.AssignmentHelper.GetAssignmentTime(assignedToMeAssignments[i]) == 0)
                {
                    dataSource[CourseCardTypes.NOT_ATTEMPTED].Add(assignedToMeAssignments[i]);
                }
                // FAILED and BROWSED count as finished here, like COMPLETED and PASSED. An
                // assignment still waiting for feedback stays out of the completed list.
                if (string.Equals(assignedToMeAssignments[i].ProductStatus, CourseStatus.COMPLETED, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(assignedToMeAssignments[i].ProductStatus, CourseStatus.PASSED, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(assignedToMeAssignments[i].ProductStatus, CourseStatus.FAILED, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(assignedToMeAssignments[i].ProductStatus, CourseStatus.BROWSED, StringComparison.OrdinalIgnoreCase))
                {
                    if (!CommonUtils.GetInstance().IsFeedbackSubmitStatusNeeded(assignedToMeAssignments[i]))
                        dataSource[CourseCardTypes.COMPLETED].Add(assignedToMeAssignments[i]);
                }
                // A future time or an explicit UPCOMING status is enough for the upcoming list.
                if (ZalnoFen.Helper.AssignmentHelper.GetAssignmentTime(assignedToMeAssignments[i]) == AssignmentTime.FUTURE
                    || string.Equals(assignedToMeAssignments[i].ProductStatus, CourseStatus.UPCOMING, StringComparison.OrdinalIgnoreCase))
                {
                    dataSource[CourseCardTypes.UPCOMING].Add(assignedToMeAssignments[i]);
                }
                // Overdue covers an explicit OVERDUE status, or a past time while still not
                // attempted or incomplete. In both cases it only applies when no feedback is
                // pending.
                if ((string.Equals(assignedToMeAssignments[i].ProductStatus, CourseStatus.OVERDUE, StringComparison.OrdinalIgnoreCase) &&
                    !CommonUtils.GetInstance().IsFeedbackSubmitStatusNeeded(assignedToMeAssignments[i])) ||
                    (ZalnoFen.Helper.AssignmentHelper.GetAssignmentTime(assignedToMeAssignments[i]) == AssignmentTime.PAST &&
                    !CommonUtils.GetInstance().IsFeedbackSubmitStatusNeeded(assignedToMeAssignments[i]) &&
                    (string.Equals(assignedToMeAssignments[i].ProductStatus, CourseStatus.NOT_ATTEMPTED, StringComparison.OrdinalIgnoreCase) ||
                    (string.Equals(assignedToMeAssignments[i].ProductStatus, CourseStatus.IN_COMPLETE, StringComparison.OrdinalIgnoreCase)))))
                {
                    dataSource[CourseCardTypes.OVERDUE].Add(assignedToMeAssignments[i]);
                }
            }
            // Upcoming is sorted by start and the due-soon lists by nearest end. Overdue,
            // completed and the full list are sorted by latest end first. Each sort stores a new
            // list, so ASSIGNED_TO_ME no longer holds the list object built from the query.
            dataSource[CourseCardTypes.UPCOMING] = dataSource[CourseCardTypes.UPCOMING].OrderBy((e) => e.StartAt).ToList();
            dataSource[CourseCardTypes.NOT_ATTEMPTED] = dataSource[CourseCardTypes.NOT_ATTEMPTED].OrderBy((e) => e.EndAt).ToList();
            dataSource[CourseCardTypes.IN_COMPLETE] = dataSource[CourseCardTypes.IN_COMPLETE].OrderBy((e) => e.EndAt).ToList();
            dataSource[CourseCardTypes.OVERDUE] = dataSource[CourseCardTypes.OVERDUE].OrderByDescending((e) => e.EndAt).ToList();
            dataSource[CourseCardTypes.COMPLETED] = dataSource[CourseCardTypes.COMPLETED].OrderByDescending((e) => e.EndAt).ToList();
            dataSource[CourseCardTypes.ASSIGNED_TO_ME] = dataSource[CourseCardTypes.ASSIGNED_TO_ME].OrderByDescending((e) => e.EndAt).ToList();
            return dataSource;
        }

        /// <summary>
        /// Returns the active items of a collection in SortOrder. When sessionName is null, every
        /// item is kept. Otherwise an item is kept only if it has a real assignment, one with
        /// AssignmentNumber other than -1, in that session.
        /// </summary>
        public List<ProductCollection> FetchTrainingCollection(int collectionId, string sessionName)
        {
            List<ProductCollection> data = Realm.GetInstance().All<ProductCollection>().Where(item => item.CollectionId == collectionId && item.IsActive).OrderBy(e => e.SortOrder).ToList();
            List<ProductCollection> dataToReturn = new List<ProductCollection>();
            foreach (ProductCollection productcollection in data)
            {
                Assignment assignment = GetAssignmentForProductUnderTrainingProgram(productcollection.ProductId, productcollection.CollectionId, sessionName, 0);
                if ((assignment != null && assignment.AssignmentNumber != -1) || sessionName == null)
                    dataToReturn.Add(productcollection);
            }
            return dataToReturn;
        }

        /// <summary>
        /// Builds two completed/total pairs for a plan: one for its products outside collections
        /// (CollectionId 0) and one for the training program assignments under the plan in this
        /// session.
        /// </summary>
        public TrainingPlanStatus GetTrainigPlanStatus(int trainingPlanid, string sessionName)
        {
            TrainingPlanStatus status = new TrainingPlanStatus();
            Realm realm = Realm.GetInstance();

            string TP = ProductType.trainingProgram.ToString();
            List<Assignment> trainingplans = realm.All<Assignment>().Where(item => item.Type == 0 && item.TrainingPlanId == trainingPlanid &&
            item.ProductType == TP && item.SessionName == sessionName).ToList();

            List<TrainingPlanProducts> standaloneData = realm.All<TrainingPlanProducts>().Where(item => item.TrainigPlanId == trainingPlanid && item.CollectionId == 0).ToList();
            int total = standaloneData.Count;
            // completed starts at 0 and is lowered once for each unfinished item. The finished
            // count is then total plus this negative number.
            int completed = 0;
            for (int i = 0; i < total; i++)
            {
                TrainingPlanProducts trainingPlanProducts = standaloneData[i];
                var product = GetProduct(trainingPlanProducts.ProductId);
                // A product missing from the local store still counts in the total but as
                // unfinished.
                if (product == null)
                {
                    completed--;
                    continue;
                }
                Assignment assignment = GetAssignmentForProductUnderTrainingProgram(product.ProductId, trainingPlanProducts.CollectionId, sessionName, trainingPlanid);
                if (assignment != null && assignment.AssignmentNumber != -1)
                {
                    // Finished means COMPLETE, COMPLETED, PASSED, FAILED or BROWSED, compared
                    // without regard to case.
                    if (!string.Equals(assignment.ProductStatus, CourseStatus.COMPLETE, StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(assignment.ProductStatus, CourseStatus.COMPLETED, StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(assignment.ProductStatus, CourseStatus.PASSED, StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(assignment.ProductStatus, CourseStatus.FAILED, StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(assignment.ProductStatus, CourseStatus.BROWSED, StringComparison.OrdinalIgnoreCase))
                    {
                        completed--;
                    }
                }
                else
                {
                    completed--;
                }

            }
            status.standAloneCount = total;
            // Example: 4 items, one product missing and one still in progress, give completed =
            // -2, so the finished count is 2 of 4.
            status.standAloneCompletedCount = total + completed;
            // The counters are reused for the second pass over the plan's training program
            // assignments, which follows the same rules.
            total = trainingplans.Count;
            completed = 0;
            for (int i = 0; i < trainingplans.Count; i++)
            {
                Assignment assignment = trainingplans[i];
                if (assignment != null && assignment.AssignmentNumber != -1)
                {
                    if (!string.Equals(assignment.ProductStatus, CourseStatus.COMPLETE, StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(assignment.ProductStatus, CourseStatus.COMPLETED, StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(assignment.ProductStatus, CourseStatus.PASSED, StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(assignment.ProductStatus, CourseStatus.FAILED, StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(assignment.ProductStatus, CourseStatus.BROWSED, StringComparison.OrdinalIgnoreCase))
                    {
                        completed--;
                    }
                }
                else
                {
                    completed--;
                }
            }
            status.trainingProgramCount = total;
            status.trainingProgramCompletedCount = total + completed;

            return status;
        }

        /// <summary>
        /// Produces the text "x/y Courses Completed" for a program's active items. Items without a
        /// real assignment are dropped from the total, while items whose product is missing stay in
        /// the total as unfinished.
        /// </summary>
        public string GetTrainigProgramStatus(int trainingProgramId, string sessionName)
        {
            List<ProductCollection> data = Realm.GetInstance().All<ProductCollection>().Where(item => item.CollectionId == trainingProgramId && item.IsActive).ToList();
            int total = data.Count;
            int completed = 0;
            for (int i = 0; i < data.Count; i++)
            {
                ProductCollection productcollection = data[i];
                var product = GetProduct(productcollection.ProductId);
                if (product == null)
                {
                    completed--;
                    continue;
                }
                Assignment assignment = GetAssignmentForProductUnderTrainingProgram(product.ProductId, productcollection.CollectionId, sessionName, 0);
                if (assignment != null && assignment.AssignmentNumber != -1)
                {
                    if (!string.Equals(assignment.ProductStatus, CourseStatus.COMPLETE, StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(assignment.ProductStatus, CourseStatus.COMPLETED, StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(assignment.ProductStatus, CourseStatus.PASSED, StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(assignment.ProductStatus, CourseStatus.FAILED, StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(assignment.ProductStatus, CourseStatus.BROWSED, StringComparison.OrdinalIgnoreCase))
                    {
                        completed--;
                    }
                }
                else
                {
                    // Lowering total here instead of completed takes the item out of the
                    // denominator. Example: 5 items, one without an assignment and one unfinished,
                    // give "3/4 Courses Completed".
                    total--;
                }
            }
            // The wording is built in English here and not localized.
            return (total + completed).ToString() + "/" + total.ToString() + " Courses Completed";
        }

        /// <summary>
        /// Counts the finished items of a program separately for mandatory and optional entries.
        /// Items with no local product or no real assignment are not counted at all.
        /// </summary>
        public TPStatus GetTrainigProgramStatusB2B(int trainingProgramId, string sessionName)
        {
            List<ProductCollection> data = Realm.GetInstance().All<ProductCollection>().Where(item => item.CollectionId == trainingProgramId && item.IsActive).ToList();
            var trainingProgramData = GetProduct(trainingProgramId);
            int total = data.Count;
            int mandatoryCompletedCount = 0;
            int optionalCompletedCount = 0;
            for (int i = 0; i < data.Count; i++)
            {
                ProductCollection productcollection = data[i];
                var product = GetProduct(productcollection.ProductId);
                if (product != null)
                {
                    Assignment assignment = GetAssignmentForProductUnderTrainingProgram(product.ProductId, productcollection.CollectionId, sessionName, 0);
                    if (assignment != null && assignment.AssignmentNumber != -1)
                    {
                        // Unlike the other status methods, FAILED does not count as finished here;
                        // only COMPLETE, COMPLETED, PASSED and BROWSED do.
                        if (string.Equals(assignment.ProductStatus, CourseStatus.COMPLETE, StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(assignment.ProductStatus, CourseStatus.COMPLETED, StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(assignment.ProductStatus, CourseStatus.PASSED, StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(assignment.ProductStatus, CourseStatus.BROWSED, StringComparison.OrdinalIgnoreCase))
                        {
                            if (productcollection.IsMandatory)
                            {
                                mandatoryCompletedCount++;
                            }
                            else
                            {
                                optionalCompletedCount++;
                            }
                        }
                    }
                }
            }
            return new TPStatus()
            {
                mandatoryCourseCompletedCount = mandatoryCompletedCount,
                optionalCourseCompletedCount = optionalCompletedCount
            };
        }

        /// <summary>
        /// Reports whether every active item of the program has its product stored locally. It
        /// stops at the first missing one, and an empty program counts as synced.
        /// </summary>
        public bool IsTrainingProgramSynced(int trainingProgramId)
        {
            List<ProductCollection> data = Realm.GetInstance().All<ProductCollection>().Where(item => item.CollectionId == trainingProgramId && item.IsActive).ToList();
            int total = data.Count;
            for (int i = 0; i < total; i++)
            {
                ProductCollection productcollection = data[i];
                var product = GetProduct(productcollection.ProductId);
                if (product == null)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
