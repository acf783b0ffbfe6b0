/*
 * Reads and updates the local Realm database for accounts, training-program prerequisites,
 * feedback questions, survey assignments, enrolments and a stored resync version. Every method
 * opens its own Realm instance, and writes happen inside Write or BeginWrite transactions. The
 * Account records share one Active flag: UpdateAccount first clears it on all accounts through
 * DisableActiveAccounts, and GetActiveAccount later reads it back. Survey and enrolment fetches
 * group records into tab dictionaries keyed by enum values, with every tab created up front so
 * callers can index any tab even when it is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Realms;
using ZalnoFen.Model;
using ZalnoFen.Enumerations;

using ZalnoFen.Helper;
using ZalnoFen.Model.Feedback;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;



using System.Net.Http;
using ZalnoFen.Model.Home;

namespace ZalnoFen.offline
{
    public partial class DBService
    {

        /// <summary>
        /// Returns the name of the first active prerequisite product placed before sortOrder in the
        /// same collection that the session has not finished, or null when none blocks. A
        /// prerequisite blocks when it has no assignment, when its AssignmentNumber is -1, or when
        /// its status is none of COMPLETE, COMPLETED, PASSED or BROWSED, compared ignoring case.
        /// Example: sortOrder 3 with prerequisites at 1 ("Passed") and 2 (no assignment) skips the
        /// first and returns the second's name. The query has no explicit ordering, so with several
        /// blockers the name returned follows the order the query yields.
        /// </summary>
        public string GetPreRequisites(int trainingProgramId, int sortOrder, string sessionName)
        {
            var realm = Realm.GetInstance();

            var prerequisitesList2 = (from item in realm.All<ProductCollection>()
                                      where item.CollectionId == trainingProgramId && item.SortOrder < sortOrder && item.IsPrerequisite == true && item.IsActive == true
                                      select item).ToList<ProductCollection>();
            for (int i = 0; i < prerequisitesList2.Count; i++)
            {
                ProductCollection tpProduct = prerequisitesList2[i];


                // Prerequisite entries whose product lookup returns null are skipped rather than
                // reported as blocking.
                var productDetails = GetProduct(tpProduct.ProductId);

                if (productDetails != null)
                {



                    // A plan id of 0 makes the lookup ignore the training plan and match on
                    // program, product and session only.
                    Assignment assignment = GetAssignmentForProductUnderTrainingProgram(productDetails.ProductId, tpProduct.CollectionId, sessionName, 0);
                    if (assignment != null && assignment.AssignmentNumber != -1)
                    {
                        if (!string.Equals(assignment.ProductStatus, "COMPLETE", StringComparison.OrdinalIgnoreCase) &&
                                        !string.Equals(assignment.ProductStatus, "COMPLETED", StringComparison.OrdinalIgnoreCase)
                                        && !string.Equals(assignment.ProductStatus, "PASSED", StringComparison.OrdinalIgnoreCase)
                                        && !string.Equals(assignment.ProductStatus, "BROWSED", StringComparison.OrdinalIgnoreCase))

                        {

                            return (productDetails.Name);

                        }
                    }
                    else
                    {
                        return (productDetails.Name);
                    }
                }
            }


            return null;
        }


        /// <summary>
        /// Works like the overload above, but first derives sortOrder from the product's own active
        /// entry in the collection.
        /// </summary>
        public string GetPreRequisites(int trainingProgramId, string sessionName, int productId)
        {

            var realm = Realm.GetInstance();

            try
            {

                var prerequisitesList1 = (from item in realm.All<ProductCollection>()
                                          where item.CollectionId == trainingProgramId && item.ProductId == productId && item.IsActive == true
                                          select item).ToList<ProductCollection>();

                // If the product has no active entry in the collection, indexing the empty list
                // throws and the catch below makes the method return null.
                int sortOrder = prerequisitesList1[0].SortOrder;
                var prerequisitesList2 = (from item in realm.All<ProductCollection>()
                                          where item.CollectionId == trainingProgramId && item.SortOrder < sortOrder && item.IsPrerequisite == true && item.IsActive == true
                                          select item).ToList<ProductCollection>();
                for (int i = 0; i < prerequisitesList2.Count; i++)
                {

                    ProductCollection tpProduct = prerequisitesList2[i];


                    var productDetails = GetProduct(tpProduct.ProductId);

                    if (productDetails != null)
                    {



                        Assignment assignment = GetAssignmentForProductUnderTrainingProgram(productDetails.ProductId, tpProduct.CollectionId, sessionName, 0);
                        if (assignment != null && assignment.AssignmentNumber != -1)
                        {
                            if (!string.Equals(assignment.ProductStatus, "COMPLETE", StringComparison.OrdinalIgnoreCase) &&
                                            !string.Equals(assignment.ProductStatus, "COMPLETED", StringComparison.OrdinalIgnoreCase)
                                            && !string.Equals(assignment.ProductStatus, "PASSED", StringComparison.OrdinalIgnoreCase)
                                            && !string.Equals(assignment.ProductStatus, "BROWSED", StringComparison.OrdinalIgnoreCase))

                            {

                                return (productDetails.Name);

                            }
                        }
                        else
                        {
                            return (productDetails.Name);
                        }
                    }
                }



            }
            catch (Exception)
            {


            }
            return null;
        }

        /// <summary>
        /// Returns the first assignment matching program, product and session, or null when there
        /// is none. trainingPlanid 0 means "any plan"; any other value adds an exact TrainingPlanId
        /// match.
        /// </summary>
        internal Assignment GetAssignmentForProductUnderTrainingProgram(int productId, int trainingProgramId, string sessionName, int trainingPlanid)
        {
            var realm = Realm.GetInstance();
            List<Assignment> assignmentlist;
            if (trainingPlanid == 0)
            {
                assignmentlist = (from item in realm.All<Assignment>()
                                  where item.TrainingProgramId == trainingProgramId && item.ProductId == productId && item.SessionName == sessionName
                                  select item).ToList<Assignment>();
            }
            else
            {
                assignmentlist = (from item in realm.All<Assignment>()
                                  where item.TrainingProgramId == trainingProgramId && item.ProductId == productId && item.TrainingPlanId == trainingPlanid && item.SessionName == sessionName
                                  select item).ToList<Assignment>();
            }
            if (assignmentlist.Count > 0)
            {
                return assignmentlist[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Clears the Active flag on every account, then rewrites the tenant's account from the
        /// token. The clearing runs even when no account exists for tenantId, in which case nothing
        /// else changes.
        /// </summary>
        public void UpdateAccount(string tenantId, Tocken tocken, int linkStatus = -1, bool activeAccount = false, string Email = "")
        {
            var realm = Realm.GetInstance();
            var account = realm.Find<Account>(tenantId);
            DisableActiveAccounts();
            if (account != null)
                realm.Write(() =>
                {
                    // A linkStatus of -1 keeps the stored value.
                    account.LinkStatus = linkStatus == -1 ? account.LinkStatus : linkStatus;
                    account.UserID = tocken.Id;
                    account.Tocken = tocken;
                    account.Active = activeAccount;
                    account.UserID = tocken.Id;

                    account.Email = string.IsNullOrWhiteSpace(tocken.EMail) ? null : tocken.EMail;

                    // FirstName is stored as the mobile number only when it contains "91", is 12
                    // characters long after trimming and is all digits. The digit test runs on the
                    // untrimmed string, so surrounding spaces make the value null. An 11-digit
                    // value also gives null.
                    account.MobileNumber = tocken.FirstName != null && tocken.FirstName.Contains("91") && tocken.FirstName.Trim().Count() == 12
                        && !tocken.FirstName.Any(ch => !Char.IsDigit(ch)) ? tocken.FirstName : null;
                    account.EmployeeCode = tocken.EmployeeCode;



                    // A non-empty Email argument containing '@' overrides the token's address set
                    // above. Otherwise the token-derived value, or null, stays.
                    account.Email = (!string.IsNullOrEmpty(Email) && Email.Contains("@")) ? Email : account.Email;
                });
        }

        /// <summary>
        /// Marks the account Unlinked and clears its token and identity fields. The Active flag is
        /// left unchanged.
        /// </summary>
        public void UnlinkAccount(string tenantId)
        {
            var realm = Realm.GetInstance();
            var account = realm.Find<Account>(tenantId);
            if (account != null)
                realm.Write(() =>
                {
                    account.LinkStatus = (int)AccountLinkStatus.Unlinked;
                    account.Tocken = null;
                    account.UserID = null;
                    account.Email = null;
                    account.MobileNumber = null;
                    account.EmployeeCode = null;
                    account.Tocken = null;
                });
        }

        /// <summary>
        /// Takes a snapshot with ToList and clears Active on each account in its own write
        /// transaction.
        /// </summary>
        public void DisableActiveAccounts()
        {
            var realm = Realm.GetInstance();
            foreach (var account in realm.All<Account>().ToList())
            {
                realm.Write(() =>
                {
                    account.Active = false;
                });
            }

        }

        /// <summary>
        /// Sets Active only on the given tenant's stored account and leaves other accounts' flags
        /// as they are. Call DisableActiveAccounts first if only one account should end up active.
        /// </summary>
        public void SetActiveAccount(Account selectedAccount)
        {
            var realm = Realm.GetInstance();
            var account = realm.Find<Account>(selectedAccount.TenantId);
            if (account != null)
                realm.Write(() =>
                {
                    account.Active = true;
                });
        }

        /// <summary>
        /// Returns the first account flagged Active, or null when none is. If several are flagged,
        /// which one comes back follows query order.
        /// </summary>
        public Account GetActiveAccount()
        {
            var results = from emp in Realm.GetInstance().All<Account>()
                          where emp.Active == true
                          select emp;

            var accounts = results.ToList();
            if (accounts.Count == 0)
                return null;
            return accounts[0];
        }



        /// <summary>
        /// Appends the questions in a JSON payload to a stored feedback of an assignment. Nothing
        /// happens if the assignment id is not found or data is null.
        /// </summary>
        internal void AddFeedbackQuestions(int feedbackId, int assignmentId, int feedbackAssignmentId, string data)
        {
            var realm = Realm.GetInstance();

            var assignment = realm.Find<Assignment>(assignmentId);
            if (assignment != null && data != null)
            {

                realm.Write(() =>
                {


                    // The question list is obtained inside the write so that adding to this
                    // managed list is persisted by the same transaction.
                    IList<Question> storedQuestions = CommonUtils.GetInstance().GetFeedbackAssignment(assignment.AssignmentFeedbacks, feedbackAssignmentId).Feedback.questions;

                    var dbJson = new List<Question>();
                    JsonSerializerSettings settings = new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        MissingMemberHandling = MissingMemberHandling.Ignore
                    };

                    try
                    {
                        // Expects a JSON object with a "questions" array. Null values and unknown
                        // members are ignored. If parsing fails, dbJson stays the empty list and
                        // nothing is appended.
                        dbJson = JsonConvert.DeserializeObject<List<Question>>(JObject.Parse(data)["questions"].ToString(), settings);

                    }
                    catch (Exception)
                    {

                    }

                    // Questions are appended rather than replaced, so repeating a call with the
                    // same payload stores the questions twice.
                    foreach (var fa in dbJson)
                    {
                        storedQuestions.Add(fa);
                    }





                });
            }
        }

        /// <summary>
        /// The assignment must be an object managed by this Realm, since its list is changed inside
        /// the write.
        /// </summary>
        internal void ClearFeedback(Assignment assignment)
        {
            var realm = Realm.GetInstance();

            realm.Write(() =>
            {
                assignment.AssignmentFeedbacks.Clear();
            });
        }

        internal void AddFeedback(Assignment assignment, FeedbackAssignment feedbackitem)
        {
            var realm = Realm.GetInstance();

            realm.Write(() =>
            {
                assignment.AssignmentFeedbacks.Add(feedbackitem);
            });
        }

        /// <summary>
        /// Sets the status on a managed feedback object inside a transaction. A null feedback still
        /// commits an empty transaction. Exceptions are swallowed, so a failed update leaves the
        /// old status without notice.
        /// </summary>
        public void UpdateAssignmentFeedbackStatus(FeedbackAssignment assignmentFeedback, string status)
        {


            try
            {
                var realm = Realm.GetInstance();

                // Persist your data in a transaction
                using (var trans = realm.BeginWrite())
                {
                    if (assignmentFeedback != null)
                    {

                        assignmentFeedback.status = status;

                    }
                    trans.Commit();
                }
            }
            catch (Exception)
            {

            }

        }


        /// <summary>
        /// Returns true as soon as one survey assignment of the current tenant is in its present
        /// time window and its status is not "COMPLETED", compared ignoring case.
        /// </summary>
        public bool IsActiveSurveyPending()
        {
            var realm = Realm.GetInstance();

            Dictionary<SurveyAssignmentTabs, List<Assignment>> assignmentTabs = new Dictionary<SurveyAssignmentTabs, List<Assignment>>();
            List<Assignment> Assignments = null;

            for (int i = 0; i < 3; i++)
            {
                assignmentTabs.Add((SurveyAssignmentTabs)i, new List<Assignment>());
            }

            Assignments = (from item in realm.All<Assignment>()
                           where item.Type == (int)AssignmentType.SURVEY_ASSIGNMENT && item.TenantId == App.TenantID
                           select item).ToList<Assignment>();

            for (int i = 0; i < Assignments.Count; i++)
            {

                if (AssignmentHelper.GetAssignmentTime(Assignments[i]) == AssignmentTime.PRESENT)
                {
                    if (!string.Equals(Assignments[i].ProductStatus, "COMPLETED", StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }

                }
            }

            return false;



        }
        /// <summary>
        /// Splits the current tenant's survey assignments into the Ongoing, Upcoming and Past tabs
        /// by the helper's time classification. An assignment with none of these three times lands
        /// in no tab.
        /// </summary>
        public Dictionary<SurveyAssignmentTabs, List<Assignment>> FetchSurveyAssignments()
        {
            var realm = Realm.GetInstance();

            Dictionary<SurveyAssignmentTabs, List<Assignment>> assignmentTabs = new Dictionary<SurveyAssignmentTabs, List<Assignment>>();
            List<Assignment> Assignments = null;

            // The casts of 0 to 2 rely on SurveyAssignmentTabs having values 0, 1 and 2 for the
            // three tabs used below.
            for (int i = 0; i < 3; i++)
            {
                assignmentTabs.Add((SurveyAssignmentTabs)i, new List<Assignment>());
            }

            Assignments = (from item in realm.All<Assignment>()
                           where item.Type == (int)AssignmentType.SURVEY_ASSIGNMENT && item.TenantId == App.TenantID
                           select item).ToList<Assignment>();

            for (int i = 0; i < Assignments.Count; i++)
            {
                if (AssignmentHelper.GetAssignmentTime(Assignments[i]) == AssignmentTime.PRESENT)
                {
                    assignmentTabs[SurveyAssignmentTabs.Ongoing].Add(Assignments[i]);
                }
                if (AssignmentHelper.GetAssignmentTime(Assignments[i]) == AssignmentTime.FUTURE)
                {
                    assignmentTabs[SurveyAssignmentTabs.Upcoming].Add(Assignments[i]);
                }
                if (AssignmentHelper.GetAssignmentTime(Assignments[i]) == AssignmentTime.PAST)
                {
                    assignmentTabs[SurveyAssignmentTabs.Past].Add(Assignments[i]);
                }
            }

            // Upcoming surveys are sorted by soonest start, ongoing ones by soonest end, and past
            // ones by most recent end first.
            assignmentTabs[SurveyAssignmentTabs.Upcoming] = assignmentTabs[SurveyAssignmentTabs.Upcoming].OrderBy(e => e.StartAt).ToList();
            assignmentTabs[SurveyAssignmentTabs.Ongoing] = assignmentTabs[SurveyAssignmentTabs.Ongoing].OrderBy(e => e.EndAt).ToList();
            assignmentTabs[SurveyAssignmentTabs.Past] = assignmentTabs[SurveyAssignmentTabs.Past].OrderByDescending(e => e.EndAt).ToList();

            return assignmentTabs;
        }


        /// <summary>
        /// Selects enrolments still actionable now and groups them into four tabs by status.
        /// </summary>
        public Dictionary<EnrollmentAssignmentTabs, List<Enrolments>> FetchEnrollmentsAvailable()
        {
            var realm = Realm.GetInstance();


            Dictionary<EnrollmentAssignmentTabs, List<Enrolments>> assignmentTabs = new Dictionary<EnrollmentAssignmentTabs, List<Enrolments>>();
            List<Enrolments> Assignments = null;

            // The local time converts to a DateTimeOffset carrying the local offset, so the
            // comparisons below are between instants.
            DateTimeOffset CurrentTime = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);

            // Open, pending, rejected and unenrolled records pass while EndAt has not passed.
            // Enrolled and waitlisted records pass until UnEnrollmentAvailableTill when
            // IsUnEnrollment is set, and until EndAt otherwise. Example: an enrolled record with
            // un-enrolment allowed, a deadline of yesterday and an EndAt next week is excluded.
            Assignments = realm.All<Enrolments>().Where(item => ((((item.Status == (int)EnrolmentType.OPEN) || (item.Status == (int)EnrolmentType.PENDING) || (item.Status == (int)EnrolmentType.REJECTED) || (item.Status == (int)EnrolmentType.UNENROLLED))) && item.EndAt >= CurrentTime) || (
            ((item.Status == (int)EnrolmentType.ENROLLED) || (item.Status == (int)EnrolmentType.WAITLIST)) &&


              (((item.IsUnEnrollment && item.UnEnrollmentAvailableTill >= CurrentTime) || (!item.IsUnEnrollment && (item.EndAt >= CurrentTime)))
                )
            )).ToList<Enrolments>(); ;




            // The casts of 0 to 3 rely on EnrollmentAssignmentTabs having values 0 to 3 for the
            // four tabs used below.
            for (int i = 0; i < 4; i++)
            {
                assignmentTabs.Add((EnrollmentAssignmentTabs)i, new List<Enrolments>());
            }

            for (int i = 0; i < Assignments.Count; i++)
            {

                // OPEN and PENDING share the Open tab. UNENROLLED records pass the filter but
                // match no tab, so they are not returned.
                if (Assignments[i].Status == (int)EnrolmentType.OPEN || Assignments[i].Status == (int)EnrolmentType.PENDING)

                {
                    assignmentTabs[EnrollmentAssignmentTabs.Open].Add(Assignments[i]);
                }
                if (Assignments[i].Status == (int)EnrolmentType.ENROLLED)
                {
                    assignmentTabs[EnrollmentAssignmentTabs.Enrolled].Add(Assignments[i]);
                }
                if (Assignments[i].Status == (int)EnrolmentType.WAITLIST)
                {
                    assignmentTabs[EnrollmentAssignmentTabs.Waitlisted].Add(Assignments[i]);
                }
                if (Assignments[i].Status == (int)EnrolmentType.REJECTED)
                {
                    assignmentTabs[EnrollmentAssignmentTabs.Rejected].Add(Assignments[i]);
                }


            }

            return assignmentTabs;
        }


        /// <summary>
        /// Clears all SyncTime records and then stores resyncVersion in a SyncTime record looked up
        /// by a fixed key, creating the record when the lookup finds none. Exceptions from the
        /// second transaction are swallowed.
        /// </summary>
        public void ReSync(int resyncVersion)
        {
            var realm = Realm.GetInstance();
            realm.Write(() =>
            {
                realm.RemoveAll<SyncTime>();
            });


            SyncTime lastUpdateTime = realm.Find<SyncTime>("ipchealth");

            if (lastUpdateTime == null)
            {
                lastUpdateTime = new SyncTime();
            }



            try
            {
                // Persist your data in a transaction
                using (var trans = realm.BeginWrite())
                {
                    lastUpdateTime.ReSyncVersion = resyncVersion;
                    // Passing true makes Add insert the object or overwrite an existing one with
                    // the same primary key.
                    realm.Add(lastUpdateTime, true);

                    trans.Commit();


                }

            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Compares the stored version with the requested one. A stored 3 against a requested 4
        /// gives true, and a stored 4 against 4 gives false. With no stored record it returns
        /// false.
        /// </summary>
        public bool isReSyncNeeded(int resyncVersion)
        {
            var realm = Realm.GetInstance();

            SyncTime lastUpdateTime = realm.Find<SyncTime>("ipchealth");

            if (lastUpdateTime != null)
            {
                if (lastUpdateTime.ReSyncVersion < resyncVersion)
                {

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;

            }


        }

        public bool isEnrolledAssignmentsAvailable()
        {
            var realm = Realm.GetInstance();

            // True when the current tenant has at least one assignment of the enrolment type.
            return realm.All<Assignment>().Where(item => item.TenantId == App.TenantID && item.Type == (int)AssignmentType.ENROLLMENT_ASSIGNMENT).Count() > 0;
        }

        public bool isTrainingAvailableForEnroll()
        {

            return true;
        }

        /// <summary>
        /// Applies an enrol or leave action to one enrolment. The count, the status and any removed
        /// session assignments all change in one transaction.
        /// </summary>
        internal void UpdateEnrollmentonAction(int enrollmentId, string enrollmentAction)
        {
            var realm = Realm.GetInstance();

            var enrollmentItem = realm.Find<Enrolments>((long)enrollmentId);
            if (enrollmentItem != null)
            {
                realm.Write(() =>
                {


                    // Only the exact string produced by EnrolmentAction.enroll.ToString() counts
                    // as enrolling. Any other value takes the leave branch.
                    if (enrollmentAction == EnrolmentAction.enroll.ToString())
                    {
                        // Without admin approval the user is enrolled at once and counted. With
                        // approval required the record goes to WAITLIST and the count is
                        // unchanged.
                        if (enrollmentItem.IsAdminApproval == false)

                        {
                            enrollmentItem.EnrolledUserCount = enrollmentItem.EnrolledUserCount + 1;
                            enrollmentItem.Status = (int)EnrolmentType.ENROLLED;
                        }
                        else
                        {

                            enrollmentItem.Status = (int)EnrolmentType.WAITLIST;
                        }




                    }
                    else
                    {

                        // Only an ENROLLED record gives back its seat. Example: ENROLLED with a
                        // count of 5 becomes OPEN with 4, while WAITLIST becomes OPEN with the
                        // count unchanged.
                        if (enrollmentItem.Status == (int)EnrolmentType.ENROLLED)
                        {
                            enrollmentItem.EnrolledUserCount = enrollmentItem.EnrolledUserCount - 1;

                        }
                        enrollmentItem.Status = (int)EnrolmentType.OPEN;



                        // Removes the current tenant's enrolment-subtype assignments for the same
                        // product whose start equals this enrolment's session start.
                        var sessionAssignments = realm.All<Assignment>().Where(item => item.TenantId == App.TenantID && item.subType == "ENROLLMENT" && item.StartAt == enrollmentItem.SessionStartAt && item.ProductId == enrollmentItem.ProductId)
                            .ToList<Assignment>();
                        foreach (Assignment item in sessionAssignments)
                        {
                            realm.Remove(item);

                        }

                        

                    }








                });

            }
        }

        /// <summary>
        /// Same filtering and tab grouping as FetchEnrollmentsAvailable, restricted to one product.
        /// </summary>
        public Dictionary<EnrollmentAssignmentTabs, List<Enrolments>> FetchEnrollmentsAvailableForProduct(int ProductId)
        {
            var realm = Realm.GetInstance();


            Dictionary<EnrollmentAssignmentTabs, List<Enrolments>> assignmentTabs = new Dictionary<EnrollmentAssignmentTabs, List<Enrolments>>();
            List<Enrolments> Assignments = null;

            DateTimeOffset CurrentTime = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);

            // The product check inside the enrolled and waitlist branch is repeated by the outer
            // Where, which applies the product restriction to every status.
            Assignments = realm.All<Enrolments>().Where(item => ((((item.Status == (int)EnrolmentType.OPEN) || (item.Status == (int)EnrolmentType.PENDING) || (item.Status == (int)EnrolmentType.REJECTED) || (item.Status == (int)EnrolmentType.UNENROLLED))) && item.EndAt >= CurrentTime) || (
            ((item.Status == (int)EnrolmentType.ENROLLED) || (item.Status == (int)EnrolmentType.WAITLIST)) &&
              (((item.IsUnEnrollment && item.UnEnrollmentAvailableTill >= CurrentTime) || (!item.IsUnEnrollment && (item.EndAt >= CurrentTime)))
                && item.ProductId == ProductId)
            )).Where(item => item.ProductId == ProductId).ToList<Enrolments>(); ;




            for (int i = 0; i < 4; i++)
            {
                assignmentTabs.Add((EnrollmentAssignmentTabs)i, new List<Enrolments>());
            }

            for (int i = 0; i < Assignments.Count; i++)
            {

                // Mapping matches FetchEnrollmentsAvailable: OPEN and PENDING share the Open tab,
                // and UNENROLLED records match no tab.
                if (Assignments[i].Status == (int)EnrolmentType.OPEN || Assignments[i].Status == (int)EnrolmentType.PENDING)

                {
                    assignmentTabs[EnrollmentAssignmentTabs.Open].Add(Assignments[i]);
                }
                if (Assignments[i].Status == (int)EnrolmentType.ENROLLED)
                {
                    assignmentTabs[EnrollmentAssignmentTabs.Enrolled].Add(Assignments[i]);
                }
                if (Assignments[i].Status == (int)EnrolmentType.WAITLIST)
                {
                    assignmentTabs[EnrollmentAssignmentTabs.Waitlisted].Add(Assignments[i]);
                }
                if (Assignments[i].Status == (int)EnrolmentType.REJECTED)
                {
                    assignmentTabs[EnrollmentAssignmentTabs.Rejected].Add(Assignments[i]);
                }


            }

            return assignmentTabs;
        }
    }
}
