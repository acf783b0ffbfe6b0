/*
 * Offline queries and writes over the local Realm database: assignment lists and counts for the
 * home course cards, keyword product search, category browsing, download lists, and per-feed sync
 * markers. Every method opens its own Realm instance, and every write happens inside a single
 * BeginWrite transaction that commits at the end. The sync marker written by
 * InsertOrUpdateSyncTime is read back by FetchSyncTime, both going through one SyncTime record
 * under a fixed key. The LMS-commit flag set by UpdateLmsCommitAPIStatus is listed by
 * GetAllPatchCallFailedProducts and carried over to server copies by InsertorUpdateAssignments,
 * which keeps locally recorded progress from being overwritten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using Realms;

namespace ZalnoFen.offline {
  public partial class DBService {
    /// <summary>
    /// Filters assignments into one course-card bucket, comparing dates by calendar day only. When
    /// no list is passed, all stored assignments are read in Order sequence. With limitQuery, each
    /// loop stops as soon as the list holds more than five items, so at most six are returned.
    /// </summary>
    public List<Assignment> FetchAssignmentsPostTenDays(CourseCardTypes type, List<Assignment> allAssignments = null, bool limitQuery = false) {
      var realmInstance = Realm.GetInstance();
      allAssignments ??= realmInstance.All<Assignment>().OrderBy(item => item.Order).ToList();
      // Ten-day cutoff: if today is day D, an end date of D+11 passes the strict "greater than"
      // checks below and D+10 does not.
      var overdueDate = DateTime.Today.AddDays(10);
      var ongoingDate = DateTime.Today;
      var filteredAssignments = new List<Assignment>();
      switch (type) {
        case CourseCardTypes.ASSIGNED_TO_ME:
          for (var i = 0; i < allAssignments.Count; i++) {
            // Because && binds tighter than ||, an assignment is kept when it ends after the
            // ten-day cutoff or when it ended before today.
            if (allAssignments[i].EndAt.ToString() != null &&
                DateTime.Parse(allAssignments[i].EndAt.ToString()).Date > overdueDate.Date || DateTime.Parse(allAssignments[i].EndAt.ToString()).Date < ongoingDate) {
              filteredAssignments.Add(allAssignments[i]);
            }
            if (limitQuery && filteredAssignments.Count > 5) { break; }
          }
          break;

        case CourseCardTypes.IN_COMPLETE:
          for (var i = 0; i < allAssignments.Count; i++) {
            if (!string.Equals(allAssignments[i].LastAttemptStatus, "NOT_ATTEMPTED", StringComparison.OrdinalIgnoreCase)) {
              // This bucket reads LastAttemptStatus, while NOT_ATTEMPTED below reads
              // ProductStatus. An item qualifies when it is marked IN_COMPLETE or still has
              // attempts left under AttemptLimit.
              if (string.Equals(allAssignments[i].LastAttemptStatus, "IN_COMPLETE", StringComparison.OrdinalIgnoreCase) || allAssignments[i].LastAttempt < allAssignments[i].AttemptLimit) {
                // The assignment must be open today, meaning it has started and has not yet ended.
                if (DateTime.Parse(allAssignments[i].EndAt.ToString()).Date >= DateTime.Today.Date && DateTime.Parse(allAssignments[i].StartAt.ToString()).Date <= DateTime.Today.Date) {
                  // On top of being open, only items ending more than ten days from today are
                  // added; items ending sooner are left out of this list.
                  if (allAssignments[i].EndAt.ToString() != null && DateTime.Parse(allAssignments[i].EndAt.ToString()).Date > overdueDate.Date) {
                    filteredAssignments.Add(allAssignments[i]);
                  }
                  if (limitQuery && filteredAssignments.Count > 5) { break; }
                }
              }
            }
          }
          break;

        case CourseCardTypes.NOT_ATTEMPTED:
          for (var i = 0; i < allAssignments.Count; i++) {
            // Same open-today and beyond-ten-days rules as the IN_COMPLETE case, keyed on
            // ProductStatus instead.
            if (string.Equals(allAssignments[i].ProductStatus, "NOT_ATTEMPTED", StringComparison.OrdinalIgnoreCase)) {
              if (DateTime.Parse(allAssignments[i].EndAt.ToString()).Date >= DateTime.Today.Date && DateTime.Parse(allAssignments[i].StartAt.ToString()).Date <= DateTime.Today.Date) {
                if (allAssignments[i].EndAt.ToString() != null && DateTime.Parse(allAssignments[i].EndAt.ToString()).Date > overdueDate.Date) {
                  filteredAssignments.Add(allAssignments[i]);
                }
                if (limitQuery && filteredAssignments.Count > 5) { break; }
              }
            }
          }
          break;

        case CourseCardTypes.COMPLETED:
          for (var i = 0; i < allAssignments.Count; i++) {
            // Any of four finished statuses counts as completed, with no date condition.
            if (string.Equals(allAssignments[i].ProductStatus, "COMPLETED", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(allAssignments[i].ProductStatus, "PASSED", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(allAssignments[i].ProductStatus, "FAILED", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(allAssignments[i].ProductStatus, "BROWSED", StringComparison.OrdinalIgnoreCase)) {
              filteredAssignments.Add(allAssignments[i]);
              if (limitQuery && filteredAssignments.Count > 5) { break; }
            }
          }
          break;

        case CourseCardTypes.OVERDUE:
          for (var i = 0; i < allAssignments.Count; i++) {
            // Overdue is either the explicit OVERDUE status, or an end date before today while the
            // product is still NOT_ATTEMPTED or IN_COMPLETE.
            if (string.Equals(allAssignments[i].ProductStatus, "OVERDUE", StringComparison.OrdinalIgnoreCase) ||
                DateTime.Parse(allAssignments[i].EndAt.ToString()).Date < DateTime.Today.Date && (string.Equals(allAssignments[i].ProductStatus, "NOT_ATTEMPTED", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(allAssignments[i].ProductStatus, "IN_COMPLETE", StringComparison.OrdinalIgnoreCase))) {
              filteredAssignments.Add(allAssignments[i]);
              if (limitQuery && filteredAssignments.Count > 5) { break; }
            }
          }
          break;

        case CourseCardTypes.UPCOMING:
          for (var i = 0; i < allAssignments.Count; i++) {
            // Upcoming means a start date after today or an explicit UPCOMING status, so an item
            // can land here and in other buckets at once.
            if (DateTime.Parse(allAssignments[i].StartAt.ToString()).Date > DateTime.Today.Date || string.Equals(allAssignments[i].ProductStatus, "UPCOMING", StringComparison.OrdinalIgnoreCase)) {
              filteredAssignments.Add(allAssignments[i]);
              if (limitQuery && filteredAssignments.Count > 5) { break; }
            }
          }
          break;
      }
      return filteredAssignments;
    }

    /// <summary>
    /// Matches the keyword case-insensitively against contributor names, product name, description
    /// and summary, limited to the current tenant. Custom apps then drop excluded product IDs.
    /// </summary>
    public List<Product> GetSearchProducts(string keyword) {
      var realmInstance = Realm.GetInstance();
      var productsFromRealmDB = realmInstance.All<Product>().Where(item => item.TenantId == App.TenantID).ToList();
      var authorSearch = new List<Product>();

      for (var i = 0; i < productsFromRealmDB.Count; i++) {
        // Check contributors
        for (var j = 0; j < productsFromRealmDB[i].Contributors.Count; j++) {
          // The break after the first matching contributor adds a product at most once from this
          // loop.
          if (!string.IsNullOrEmpty(productsFromRealmDB[i].Contributors[j].ContributerName) && productsFromRealmDB[i].Contributors[j].ContributerName.Contains(keyword, StringComparison.OrdinalIgnoreCase)) {
            authorSearch.Add(productsFromRealmDB[i]);
            break;
          }
        }
      }

      // The second query covers the text fields. Empty or null fields are skipped before Contains
      // is called on them.
      var productsFromDB = realmInstance.All<Product>().Where(item => item.TenantId == App.TenantID
                          && ((!string.IsNullOrEmpty(item.Name) && item.Name.Contains(keyword, StringComparison.OrdinalIgnoreCase))
                              || (!string.IsNullOrEmpty(item.Description) && item.Description.Contains(keyword, StringComparison.OrdinalIgnoreCase))
                              || (!string.IsNullOrEmpty(item.Summary) && item.Summary.Contains(keyword, StringComparison.OrdinalIgnoreCase))))
                    .ToList();

      // Combine results and remove duplicates (if any)
      var finalResults = authorSearch.Union(productsFromDB).ToList();

      try {
        // Any exception while applying exclusions is caught and ignored, so the results gathered
        // so far are still returned.
        if (App.IsCustom && App.ExcludeDataModel.product.Count > 0) {
          foreach (var id in App.ExcludeDataModel.product) {
            finalResults.RemoveAll(item => item.ProductId == id);
          }
        }
      }
      catch (Exception) { }

      return finalResults;
    }

    /// <summary>
    /// Collects products already downloaded (status READ) for the current tenant, then appends the
    /// product of every queued download item.
    /// </summary>
    public List<Product> GetDownloadedProducts() {
      var products = new List<Product>();
      var realmInstance = Realm.GetInstance();
      products = realmInstance.All<Product>().Where(item => item.DownloadStatus == (int)Status.READ && item.TenantId == App.TenantID).ToList();
      var downloadQueueItems = FetchDownloadQueueItems();
      foreach (var item in downloadQueueItems) {
        // The queued product is added as GetProduct returns it, with no tenant or duplicate check.
        var product = GetProduct(item.Id);
        products.Add(product);
      }
      if (products.Any()) {
        return products.ToList();
      }
      // Callers get null rather than an empty list when nothing is downloaded or queued.
      return null;
    }

    /// <summary>
    /// Sets or clears the pending-LMS-commit flag on the assignment that AssignmentHelper picks for
    /// the product. Flagged assignments are returned by GetAllPatchCallFailedProducts and keep
    /// their local status in InsertorUpdateAssignments.
    /// </summary>
    public void UpdateLmsCommitAPIStatus(int productid, bool value) {
      var realmInstance = Realm.GetInstance();
      var relevantAssignment = AssignmentHelper.GetRelevantAssignment(GetProduct(productid));
      using (var transaction = realmInstance.BeginWrite()) {
        relevantAssignment.IsLMSCommitNotCompleted = value;
        transaction.Commit();
      }
    }

    /// <summary>
    /// Returns every assignment whose LMS commit is still pending, across all tenants.
    /// </summary>
    public List<Assignment> GetAllPatchCallFailedProducts() {
      var realmInstance = Realm.GetInstance();
      var assignments = realmInstance.All<Assignment>().Where(item => item.IsLMSCommitNotCompleted == true).ToList();
      return assignments.ToList();
    }

    /// <summary>
    /// Returns the stored query marker for one feed type. It returns null when no SyncTime record
    /// exists yet or the type has no mapped field.
    /// </summary>
    public string FetchSyncTime(ResponseType type) {
      var realmInstance = Realm.GetInstance();
      var syncTimeDB = realmInstance.Find<SyncTime>("ipchealth");

      if (syncTimeDB == null)
        return null;

      switch (type) {
        case ResponseType.ALL_PRODUCTS:
          return syncTimeDB.Products;
        case ResponseType.INSTITUTION_PRODUCTS:
          return syncTimeDB.InstitutionProducts;
        case ResponseType.CATEGORIES:
          return syncTimeDB.Categories;
        case ResponseType.USER_ASSIGNMENTS:
          return syncTimeDB.UserAssignments;
        case ResponseType.SURVEY_ASSIGNMENTS:
          return syncTimeDB.SurveyAssignments;
        case ResponseType.LIB_ASSIGNMENTS:
          return syncTimeDB.LibAssignments;
        case ResponseType.TRAINING_PLANS:
          return syncTimeDB.TrainingPlans;
        case ResponseType.PRODUCTS_COLLECTION:
          return syncTimeDB.ProductCollections;
        case ResponseType.TRAINING_PLAN_PRODUCTS:
          return syncTimeDB.TrainingPlanProducts;
        case ResponseType.B2C_ALL_PRODUCTS:
          return syncTimeDB.B2CAllProducts;
        case ResponseType.SUBSCRIBED_ASSIGNMENTS:
          return syncTimeDB.B2CAssignments;
        case ResponseType.ENROLMENTS:
          return syncTimeDB.Enrolments;
        case ResponseType.ENROLLMENT_ASSIGNMENT:
          return syncTimeDB.EnrolmentAssignments;
        default:
          return null;
      }
    }

    /// <summary>
    /// Converts the server time into a query marker and stores it in the shared SyncTime record
    /// under the field for this feed type.
    /// </summary>
    public void InsertOrUpdateSyncTime(ResponseType type, string serverTime) {
      string syncTime;
      // RoundtripKind keeps a trailing Z as UTC, so "1970-01-01T00:00:10Z" becomes 10 seconds past
      // the Unix epoch. A time without an offset is treated as local by DateTimeOffset.
      var serverDateTime = DateTime.Parse(serverTime, null, System.Globalization.DateTimeStyles.RoundtripKind);
      //explicit conversion of date to be "q=updatedTime>=1652167937"
      if (type == ResponseType.CATEGORIES || type == ResponseType.USER_ASSIGNMENTS || type == ResponseType.SURVEY_ASSIGNMENTS || type == ResponseType.ENROLLMENT_ASSIGNMENT || type == ResponseType.LIB_ASSIGNMENTS || type == ResponseType.SUBSCRIBED_ASSIGNMENTS) {
        // These six feed types take whole seconds, so the example above is stored as
        // "q=updatedTime>=10". All other types take milliseconds and would store "~gte~10000".
        syncTime = "q=updatedTime>=" + new DateTimeOffset(serverDateTime).ToUnixTimeSeconds().ToString();
      }
      else {
        //explicit conversion of date to be "~gte~1652167937047"
        syncTime = "~gte~" + new DateTimeOffset(serverDateTime).ToUnixTimeMilliseconds().ToString();
      }
      var realmInstance = Realm.GetInstance();
      var syncTimeDB = realmInstance.Find<SyncTime>("ipchealth");
      // On the first sync no record exists. A new one is created and later upserted with the
      // single field set.
      if (syncTimeDB == null) {
        syncTimeDB = new SyncTime();
      }
      using (var transaction = realmInstance.BeginWrite()) {
        switch (type) {
          case ResponseType.ALL_PRODUCTS:
            syncTimeDB.Products = syncTime;
            break;
          case ResponseType.INSTITUTION_PRODUCTS:
            syncTimeDB.InstitutionProducts = syncTime;
            break;
          case ResponseType.CATEGORIES:
            syncTimeDB.Categories = syncTime;
            break;
          case ResponseType.USER_ASSIGNMENTS:
            syncTimeDB.UserAssignments = syncTime;
            break;
          case ResponseType.SURVEY_ASSIGNMENTS:
            syncTimeDB.SurveyAssignments = syncTime;
            break;
          case ResponseType.LIB_ASSIGNMENTS:
            syncTimeDB.LibAssignments = syncTime;
            break;
          case ResponseType.TRAINING_PLANS:
            syncTimeDB.TrainingPlans = syncTime;
            break;
          case ResponseType.PRODUCTS_COLLECTION:
            syncTimeDB.ProductCollections = syncTime;
            break;
          case ResponseType.TRAINING_PLAN_PRODUCTS:
            syncTimeDB.TrainingPlanProducts = syncTime;
            break;
          case ResponseType.B2C_ALL_PRODUCTS:
            syncTimeDB.B2CAllProducts = syncTime;
            break;
          case ResponseType.SUBSCRIBED_ASSIGNMENTS:
            syncTimeDB.B2CAssignments = syncTime;
            break;
          case ResponseType.ENROLLMENT_ASSIGNMENT:
            syncTimeDB.EnrolmentAssignments = syncTime;
            break;
          case ResponseType.ENROLMENTS:
            syncTimeDB.Enrolments = syncTime;
            break;
        }
        // The upsert runs even when the switch matched no case, so an unmapped type still creates
        // or rewrites the record with its old values.
        realmInstance.Add(syncTimeDB, update: true);
        transaction.Commit();
      }
    }

    /// <summary>
    /// Upserts a batch of assignments from the server in one transaction, keyed by
    /// AssignmentNumber. It saves dependent assignments found in activities and merges locally held
    /// state from any stored copy before replacing it.
    /// </summary>
    public void InsertorUpdateAssignments(List<Assignment> assignments, bool updateRelevantAssignment = false) {
      var realmDB = Realm.GetInstance();
      using (var transaction = realmDB.BeginWrite()) {
        foreach (var assignment in assignments) {
          var assignmentDB = realmDB.Find<Assignment>(assignment.AssignmentNumber);

          // Assignments whose subType is ENROLLMENT are stored with the enrollment assignment
          // type. Otherwise the incoming Type is kept.
          assignment.Type = assignment.subType == "ENROLLMENT" ? (int)AssignmentType.ENROLLMENT_ASSIGNMENT : assignment.Type;

          // Each DEPENDENT_ASSIGNMENT activity is turned into its own assignment and upserted
          // alongside the parent, using the parent's session name.
          foreach (var item in assignment.AssignmentActivity) {
            if (item.Type == ActivityMajorTypes.DEPENDENT_ASSIGNMENT.ToString()) {
              var dependentAssignment = new Assignment();
              dependentAssignment = CommonUtils.GetInstance().CreateDependentAssignment(item, dependentAssignment, assignment.SessionName);
              realmDB.Add(dependentAssignment, true);
            }
          }

          // New assignments are appended after the stored count: with three stored, the next new
          // one gets Order 4. FetchAssignmentsPostTenDays uses Order for its default sorting.
          if (assignmentDB == null) {
            var id = realmDB.All<Assignment>().Count() + 1;
            assignment.Order = id;
          }
          else {
            // Existing rows keep their local Order, SCORM data, SCO identifiers and pending-commit
            // flag, since the server copy would otherwise replace them.
            assignment.Order = assignmentDB.Order;
            assignment.CmiData = assignmentDB.CmiData;
            assignment.ScoId = assignmentDB.ScoId;
            assignment.ScoInstanceId = assignmentDB.ScoInstanceId;
            assignment.IsLMSCommitNotCompleted = assignmentDB.IsLMSCommitNotCompleted;
            // While a local LMS commit is still pending, the local ProductStatus wins.
            // CourseStatus becomes COMPLETED when that local status counts as completed.
            if (assignmentDB.IsLMSCommitNotCompleted) {
              assignment.ProductStatus = assignmentDB.ProductStatus;
              assignment.CourseStatus = CommonUtils.GetInstance().IsCourseCompleted(assignmentDB.ProductStatus) ? "COMPLETED" : assignment.CourseStatus;
              // For classroom and webinar products, the locally recorded last attempt status is
              // also kept.
              if (assignmentDB.ProductType == ProductType.classroom.ToString() || assignmentDB.ProductType == ProductType.webinar.ToString()) {
                assignment.LastAttemptStatus = assignmentDB.LastAttemptStatus;
              }
            }

            // Appending existing exam IDs to avoid Sesssion IDs missing for End of course exam.
            // Resoulution for Edge Case -  existing assignment - retrieval of attempt data, if any assignment fro attempt fetched in synctime, Assignment will be added with new asis.
            foreach (var examid in assignmentDB.Examid) {
              // Exam IDs from the stored copy are appended to the incoming list rather than
              // replacing it.
              assignment.Examid.Add(examid);
            }
          }

          assignment.TenantId = App.TenantID;
          realmDB.Add(assignment, update: true);
        }
        // The relevant-assignment update runs inside the same transaction, before the commit, so
        // it sees the rows just written.
        if (updateRelevantAssignment) {
          UpdateRelevantAssignment(assignments, realmDB);
        }
        transaction.Commit();
      }
    }

    /// <summary>
    /// Replaces all logger settings with a single record for the current user, so at most one
    /// SettingsLogger exists after this call.
    /// </summary>
    public void InsertOrUpdateLogStatus(bool LogStatus) {

      var loggerDB = new SettingsLogger {
        UserId = App.UserId,
        LogStatus = LogStatus
      };
      var realmInstance = Realm.GetInstance();
      using (var transaction = realmInstance.BeginWrite()) {
        // Clearing first means a previous user's setting is removed. Adding with update false then
        // cannot hit an existing key.
        realmInstance.RemoveAll<SettingsLogger>();
        realmInstance.Add(loggerDB, update: false);
        transaction.Commit();
      }
    }

    /// <summary>
    /// Returns child categories sorted by SortOrder, then Name.
    /// </summary>
    public List<Category> FetchSubCategories(int categoryId) {
      var realmInstance = Realm.GetInstance();
      List<Category> subCategories;
      if (CommonUtils.GetInstance().IsB2C()) {
        subCategories = realmInstance.All<Category>().Where(item => item.ParentId == categoryId).OrderBy(item => item.SortOrder).ThenBy(item => item.Name).ToList();
        if (subCategories.Count == 0) {
          // In B2C mode, a category with no children returns itself, matched by CategoryId, so a
          // leaf category still yields a one-item list.
          subCategories = realmInstance.All<Category>().Where(item => item.ParentId == categoryId || item.CategoryId == categoryId).OrderBy(item => item.SortOrder).ThenBy(item => item.Name).ToList();
        }
      }
      else {
        // Outside B2C, only active children are returned, with no fallback; a leaf gives an empty
        // list.
        subCategories = realmInstance.All<Category>().Where(item => item.ParentId == categoryId && item.IsActive == true).OrderBy(item => item.SortOrder).ThenBy(item => item.Name).ToList();
      }
      return subCategories;
    }

    /// <summary>
    /// Gathers products linked to a category across all stored products. In B2C any link counts;
    /// otherwise the link must be active and direct.
    /// </summary>
    public List<Product> FetchProductsForCategoryId(int categoryId, bool limitQuery) {
      var realmInstance = Realm.GetInstance();
      var allProducts = realmInstance.All<Product>().ToList();
      var filteredProducts = new List<Product>();

      foreach (var product in allProducts.ToList()) {
        foreach (var category in product.Categories) {
          if ((category.CategoryId == categoryId && category.IsActive == true && category.IsDirect == true) || (category.CategoryId == categoryId && CommonUtils.GetInstance().IsB2C())) {
            // The link's SortOrder is copied onto the product so the list can be ordered by its
            // position within this category.
            product.SortOrder = category.SortOrder;
            filteredProducts.Add(product);
            break;
          }
        }
      }

      // Null means nothing matched. If exclusions later remove every product, an empty list is
      // returned instead.
      if (filteredProducts.Count == 0) {
        return null;
      }
      filteredProducts = filteredProducts.OrderBy(item => item.SortOrder).ToList();

      try {
        if (App.IsCustom && App.ExcludeDataModel.product.Count > 0) {
          foreach (var id in App.ExcludeDataModel.product) {
            filteredProducts.RemoveAll(item => item.ProductId == id);
          }
        }
      }
      catch (Exception) { }

      // With limitQuery and more than 100 products, only the first 100 are kept and a view-all
      // card is appended, giving 101 items.
      if (filteredProducts.Count > 100 & limitQuery) {
        var limitedProducts = filteredProducts.GetRange(0, 100);
        limitedProducts.Add(CommonUtils.GetInstance().GetViewAllCard(categoryId));
        return limitedProducts;
      }

      return filteredProducts;
    }

    /// <summary>
    /// Returns products whose Meta.BusinessModel is "free", ignoring case, or null when there are
    /// none.
    /// </summary>
    public List<Product> FetchFreeCourses() {
      var realmInstance = Realm.GetInstance();
      var allProducts = realmInstance.All<Product>().ToList();
      var filteredProducts = new List<Product>();

      foreach (var product in allProducts.ToList()) {
        if (product.Meta != null && product.Meta.BusinessModel != null && string.Equals(product.Meta.BusinessModel, "free", StringComparison.OrdinalIgnoreCase)) {
          filteredProducts.Add(product);
        }
      }

      if (filteredProducts.Count == 0) {
        return null;
      }
      return filteredProducts;
    }
    /// <summary>
    /// Counts assignments per course-card bucket for the summary. ASSIGNED_TO_ME holds the total
    /// count.
    /// </summary>
    public Dictionary<CourseCardTypes, int> FetchAssignmentsSummaryDetails() {
      var realmInstance = Realm.GetInstance();

      var summarydetails = new Dictionary<CourseCardTypes, int>();
      var allAssignments = realmInstance.All<Assignment>().ToList();

      summarydetails.Add(CourseCardTypes.ASSIGNED_TO_ME, allAssignments.Count);
      // Enum values 0 to 4 get a zero count; ASSIGNED_TO_ME (5) alone is seeded with the total.
      for (int i = 0; i < 5; i++) { summarydetails.Add((CourseCardTypes)i, 0); }

      // These counts use the same open-today and status rules as FetchAssignmentsPostTenDays, but
      // without its ten-day cutoff. They can therefore be higher than the lengths of those lists.
      for (var i = 0; i < allAssignments.Count; i++) {
        if (!string.Equals(allAssignments[i].LastAttemptStatus, "NOT_ATTEMPTED", StringComparison.OrdinalIgnoreCase)) {
          if (string.Equals(allAssignments[i].LastAttemptStatus, "IN_COMPLETE", StringComparison.OrdinalIgnoreCase) || allAssignments[i].LastAttempt < allAssignments[i].AttemptLimit) {
            if (DateTime.Parse(allAssignments[i].EndAt.ToString()).Date >= DateTime.Today.Date && DateTime.Parse(allAssignments[i].StartAt.ToString()).Date <= DateTime.Today.Date) {
              summarydetails[CourseCardTypes.IN_COMPLETE] += 1;
            }
          }
        }


        if (string.Equals(allAssignments[i].ProductStatus, "NOT_ATTEMPTED", StringComparison.OrdinalIgnoreCase)) {
          if (DateTime.Parse(allAssignments[i].EndAt.ToString()).Date >= DateTime.Today.Date && DateTime.Parse(allAssignments[i].StartAt.ToString()).Date <= DateTime.Today.Date) {
            summarydetails[CourseCardTypes.NOT_ATTEMPTED] += 1;
          }
        }
        if (string.Equals(allAssignments[i].ProductStatus, "COMPLETED", StringComparison.OrdinalIgnoreCase) || string.Equals(allAssignments[i].ProductStatus, "PASSED", StringComparison.OrdinalIgnoreCase) || string.Equals(allAssignments[i].ProductStatus, "FAILED", StringComparison.OrdinalIgnoreCase) || string.Equals(allAssignments[i].ProductStatus, "BROWSED", StringComparison.OrdinalIgnoreCase)) {
          summarydetails[CourseCardTypes.COMPLETED] += 1;
        }
        if (DateTime.Parse(allAssignments[i].StartAt.ToString()).Date > DateTime.Today.Date || string.Equals(allAssignments[i].ProductStatus, "UPCOMING", StringComparison.OrdinalIgnoreCase)) {
          summarydetails[CourseCardTypes.UPCOMING] += 1;
        }
        if (string.Equals(allAssignments[i].ProductStatus, "OVERDUE", StringComparison.OrdinalIgnoreCase) || (DateTime.Parse(allAssignments[i].EndAt.ToString()).Date < DateTime.Today.Date && (string.Equals(allAssignments[i].ProductStatus, "NOT_ATTEMPTED", StringComparison.OrdinalIgnoreCase) || string.Equals(allAssignments[i].ProductStatus, "IN_COMPLETE", StringComparison.OrdinalIgnoreCase)))) {
          summarydetails[CourseCardTypes.OVERDUE] += 1;
        }
      }
      return summarydetails;
    }
    /// <summary>
    /// Reads the logging flag for the current user. It returns false when no record exists, for
    /// example after a different user saved it.
    /// </summary>
    public bool GetLogStatus() {
      var realmInstance = Realm.GetInstance();
      var logger = realmInstance.Find<SettingsLogger>(App.UserId);
      if (logger == null) {
        return false;
      }
      return logger.LogStatus;
    }
    /// <summary>
    /// Turns off the responsive alert for a product inside a write transaction. If the product is
    /// missing, the transaction commits with no changes.
    /// </summary>
    public void UpdateResponsiveAlert(int id) {
      var realmInstance = Realm.GetInstance();
      using (var transaction = realmInstance.BeginWrite()) {
        var product = GetProduct(id);
        if (product != null) {
          product.ShowResponsiveAlert = false;
        }
        transaction.Commit();
      }
    }
    /// <summary>
    /// Returns every stored assignment whose ProductId equals the product's.
    /// </summary>
    private List<Assignment> GetChildAssignments(Product product) {
      var realmInstance = Realm.GetInstance();

      var assignments = realmInstance.All<Assignment>().Where(item => item.ProductId == product.ProductId).ToList();

      return assignments.ToList();
    }

    /// <summary>
    /// A product not found locally reports Status.DOWNLOAD. Otherwise its stored download status is
    /// returned.
    /// </summary>
    public int GetDownloadStatus(int productId) {
      var realm = Realm.GetInstance();
      var product = realm.Find<Product>(productId);
      if (product == null) {
        return (int)Status.DOWNLOAD;
      }
      return product.DownloadStatus;
    }
  }
}
