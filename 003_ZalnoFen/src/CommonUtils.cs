using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZalnoFen.Cloud;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;

namespace ZalnoFen
{
    /// <summary>
    /// Shared helpers of the core: backend settings, session and account handling, and the status
    /// rules that screens and the offline store share.
    /// </summary>
    public partial class CommonUtils
    {
        /// <summary>
        /// The settings file shipped next to the assembly: one backend root per AppEnvironment
        /// name.
        /// </summary>
        public const string BACKEND_SETTINGS_FILE = "backend.json";
        /// <summary>
        /// When set, this environment variable gives the backend root for every environment.
        /// </summary>
        public const string BACKEND_URL_VARIABLE = "ZALNOFEN_BACKEND_URL";

        static CommonUtils instance;

        public static CommonUtils GetInstance()
        {
            if (instance == null)
            {
                instance = new CommonUtils();
            }
            return instance;
        }

        /// <summary>
        /// The backend root (scheme, host and port, no trailing "/") for the environment: the
        /// environment variable when set, else the settings file's entry. Empty when neither
        /// gives one; it never throws, because App's static initializer calls it.
        /// </summary>
        public static string GetAppUrl(AppEnvironment environment)
        {
            try
            {
                string url = System.Environment.GetEnvironmentVariable(BACKEND_URL_VARIABLE);
                if (string.IsNullOrWhiteSpace(url))
                {
                    string path = Path.Combine(AppContext.BaseDirectory, BACKEND_SETTINGS_FILE);
                    url = (string)JObject.Parse(File.ReadAllText(path))[environment.ToString()];
                }
                return url == null ? string.Empty : url.Trim().TrimEnd('/');
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The JSON text of a JWT's payload, the base64url middle part of the token.
        /// </summary>
        public string GetUserInfo(string jwt)
        {
            string payload = jwt.Split('.')[1].Replace('-', '+').Replace('_', '/');
            payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
            return Encoding.UTF8.GetString(Convert.FromBase64String(payload));
        }

        /// <summary>
        /// True while the personal (consumer) tenant is the current one.
        /// </summary>
        public bool IsB2C()
        {
            return !string.IsNullOrEmpty(App.TenantID) && App.TenantID == App.Personal_TenantId;
        }

        public void LogEvent(string eventName, Dictionary<string, string> data)
        {
            if (App.LoggerEnabled && App.Logger != null)
            {
                App.Logger.Log(eventName, data);
            }
        }

        /// <summary>
        /// A course counts as completed once its status is COMPLETE, COMPLETED, PASSED or BROWSED.
        /// </summary>
        public bool IsCourseCompleted(string status)
        {
            return string.Equals(status, CourseStatus.COMPLETE, StringComparison.OrdinalIgnoreCase)
                || string.Equals(status, CourseStatus.COMPLETED, StringComparison.OrdinalIgnoreCase)
                || string.Equals(status, CourseStatus.PASSED, StringComparison.OrdinalIgnoreCase)
                || string.Equals(status, CourseStatus.BROWSED, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True when the course is finished (completed or failed) and one of its surveys is not
        /// yet COMPLETED; with mandatoryOnly only mandatory surveys count.
        /// </summary>
        public bool IsFeedbackSubmitStatusNeeded(Assignment assignment, bool mandatoryOnly = true)
        {
            if (assignment.AssignmentFeedbacks == null
                || !(IsCourseCompleted(assignment.ProductStatus) || string.Equals(assignment.ProductStatus, CourseStatus.FAILED, StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }
            return assignment.AssignmentFeedbacks.Any(item => (!mandatoryOnly || item.isMandatory)
                && !string.Equals(item.status, CourseStatus.COMPLETED, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The action an assignment's button offers: "details" before it starts, "join" for a
        /// live session, "start" (or "play"/"read") before an attempt, "resume" while incomplete,
        /// "retry" after a failure with attempts left, "review" once finished, "overdue" when its
        /// time passed unfinished.
        /// </summary>
        public string GetButtonStatus(Assignment assignment)
        {
            if (assignment == null)
            {
                return "start";
            }
            AssignmentTime time = AssignmentHelper.GetAssignmentTime(assignment);
            string status = assignment.ProductStatus;
            if (time == AssignmentTime.FUTURE || string.Equals(status, CourseStatus.UPCOMING, StringComparison.OrdinalIgnoreCase))
            {
                return "details";
            }
            if (assignment.ProductType == ProductType.webinar.ToString() || assignment.ProductType == ProductType.virtualClassroom.ToString())
            {
                return "join";
            }
            if (string.Equals(status, CourseStatus.FAILED, StringComparison.OrdinalIgnoreCase))
            {
                return assignment.LastAttempt < assignment.AttemptLimit ? "retry" : "review";
            }
            if (IsCourseCompleted(status))
            {
                return "review";
            }
            if (time == AssignmentTime.PAST || string.Equals(status, CourseStatus.OVERDUE, StringComparison.OrdinalIgnoreCase))
            {
                return "overdue";
            }
            if (string.Equals(status, CourseStatus.IN_COMPLETE, StringComparison.OrdinalIgnoreCase))
            {
                return "resume";
            }
            if (string.Equals(assignment.ProductType, ProductType.AUDIO.ToString(), StringComparison.OrdinalIgnoreCase)
                || string.Equals(assignment.ProductType, ProductType.VIDEO.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return "play";
            }
            if (string.Equals(assignment.ProductType, ProductType.EBOOK.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return "read";
            }
            return "start";
        }

        /// <summary>
        /// A product is in review when its relevant assignment offers "review".
        /// </summary>
        public bool ProductInReview(Product product)
        {
            return GetButtonStatus(AssignmentHelper.GetRelevantAssignment(product)) == "review";
        }

        /// <summary>
        /// Now in UTC, in the ISO form the commit payloads carry, e.g. 2024-05-01T09:30:00.000Z.
        /// </summary>
        public string GetCurrentUtcZone()
        {
            return DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A date in the yyyy-MM-dd form the dashboard calls send; the text is parsed in the
        /// current culture, as DateTimeOffset.ToString writes it.
        /// </summary>
        public string GetDateInDashboardFormat(string date)
        {
            return DateTimeOffset.Parse(date).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
        }

        public FeedbackAssignment GetFeedbackAssignment(IList<FeedbackAssignment> feedbacks, int id)
        {
            return feedbacks.FirstOrDefault(item => item.Id == id);
        }

        /// <summary>
        /// The secret that goes with one of the app's own tenants; App.SecretKey for any other.
        /// </summary>
        public string GetSecretKey(string tenantId)
        {
            if (tenantId == App.IPCHealthTenantID)
            {
                return App.IPCHealthSecretKey;
            }
            if (tenantId == App.IXBELIX_TenantId)
            {
                return App.IXBELIX_SecretKey;
            }
            if (tenantId == App.Personal_TenantId)
            {
                return App.Personal_SecretKey;
            }
            return App.SecretKey;
        }

        /// <summary>
        /// The folder, ending in "/", under which downloaded content is unzipped per product id:
        /// the root the app set in App.StoragePath, else "ipchealth" under My Documents.
        /// </summary>
        public string GetStoragePath()
        {
            return App.StoragePath ?? System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + "/ipchealth/";
        }

        /// <summary>
        /// The "view all" card that closes a category row; its ParentId names the category.
        /// </summary>
        public Product GetViewAllCard(int categoryId)
        {
            Product card = new Product();
            card.ProductType = "view_all";
            card.ParentId = categoryId;
            return card;
        }

        /// <summary>
        /// Copies a dependent-assignment activity into the given assignment, in the session named.
        /// </summary>
        public Assignment CreateDependentAssignment(ActivityAssignment activity, Assignment assignment, string sessionName)
        {
            assignment.AssignmentNumber = activity.AssignmentId;
            assignment.ProductId = activity.ProductId;
            assignment.ProductType = activity.ProductType;
            assignment.StartAt = activity.StartAt;
            assignment.EndAt = activity.EndAt;
            assignment.ActualStartAt = activity.ActualStartAt;
            assignment.ActualEndAt = activity.ActualEndAt;
            assignment.ProductStatus = activity.ProductStatus;
            assignment.LastAttemptStatus = activity.LastAttemptStatus;
            assignment.CourseStatus = activity.courseStatus;
            assignment.AttemptLimit = activity.AttemptLimit;
            assignment.Attempt = activity.Attempt;
            assignment.ReadPercentage = activity.ReadPercentage.ToString();
            assignment.Score = activity.Score;
            assignment.MinScore = activity.MinScore.ToString();
            assignment.AssignmentExpired = activity.IsExpired;
            assignment.IsAnonymous = activity.isAnonymous;
            assignment.SessionName = sessionName;
            assignment.TenantId = App.TenantID;
            return assignment;
        }

        /// <summary>
        /// Looks the user's tenants up again and stores the current tenant's details (institution,
        /// platform, contact) on its account when they are the signed-in user's (a further account
        /// being linked has the same name elsewhere). Runs on its own thread; failures are only logged.
        /// </summary>
        public void FetchLinkedUserAccountDetails(string userName, string requestType)
        {
            try
            {
                Cloud.Model.Response response = CloudService.GetCloud().SearchTenants(userName, requestType).Result;
                if (response.status != "data")
                {
                    return;
                }
                var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling.Ignore };
                List<Tenant> tenants = JsonConvert.DeserializeObject<List<Tenant>>(JObject.Parse(response.data)["tenants"].ToString(), settings);
                foreach (Tenant tenant in tenants.Where(item => item.TenantId == App.TenantID && item.UserId == App.UserId))
                {
                    DBService.GetDB().UpdateAccountTenant(tenant);
                }
            }
            catch (Exception e)
            {
                LogEvent("FetchLinkedUserAccountDetails", new Dictionary<string, string> { ["Exception"] = e.Message });
            }
        }

        /// <summary>
        /// Products of the category, for the offline explore rows; empty when it has none.
        /// </summary>
        public List<Product> FetchOfflineProductContent(int categoryId)
        {
            return DBService.GetDB().FetchProductsForCategoryId(categoryId, false) ?? new List<Product>();
        }

        /// <summary>
        /// Ends the session after the tenant token reply: the app goes on with that token as its
        /// public token, the active account loses its user, and the reply's data is returned.
        /// </summary>
        public string Logout(Cloud.Model.Response response)
        {
            LoginResponse tenantTocken = JsonConvert.DeserializeObject<LoginResponse>(response.data);
            DBService.GetDB().AddAccount(null);
            App.isLoggedIn = false;
            App.tocken = "";
            App.refersh = "";
            App.UserId = "";
            App.PublicTocken = tenantTocken.Tocken;
            CloudService.GetCloud().UpdateTocken(App.PublicTocken);
            return response.data;
        }

        /// <summary>
        /// Stores a login reply as the signed-in session: the account of the token's tenant gets
        /// the token and becomes the active, linked one, App holds the user, and the cloud client
        /// sends the new token.
        /// </summary>
        public void ProcessLoginSuccessResponse(string loginJson)
        {
            var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling.Ignore };
            LoginResponse login = JsonConvert.DeserializeObject<LoginResponse>(loginJson, settings);
            UserInfo user = JsonConvert.DeserializeObject<UserInfo>(GetUserInfo(login.Tocken), settings);

            Tocken tocken = new Tocken();
            tocken.JwtTocken = login.Tocken;
            tocken.RefreshTocken = login.RefreshTocken;
            tocken.Name = user.Name;
            tocken.EMail = user.Email;
            tocken.FirstName = user.FirstName;
            tocken.LastName = user.LastName;
            tocken.TemporaryLogin = user.TemporaryLogin;
            tocken.IsLoggedIn = !user.TemporaryLogin;
            tocken.UserExpTime = long.Parse(user.Exp);
            tocken.Id = user.UserID;
            tocken.IsAdmin = user.Admin;
            if (login.UserData != null)
            {
                tocken.Department = login.UserData.Department;
                tocken.EmployeeCode = login.UserData.EmployeeCode;
                tocken.OrgRole = login.UserData.Designation;
                tocken.SystemRole = login.UserData.UserTypeName;
            }

            App.isLoggedIn = tocken.IsLoggedIn;
            DBService.GetDB().UpdateAccount(user.Iss, tocken, (int)AccountLinkStatus.Linked, true);
            App.TenantID = user.Iss;
            App.UserId = user.UserID;
            App.tocken = login.Tocken;
            App.refersh = login.RefreshTocken;
            App.UserName = tocken.FirstName;
            App.Department = tocken.Department;
            App.EmployeeCode = tocken.EmployeeCode;
            App.OrgRole = tocken.OrgRole;
            App.SystemRole = tocken.SystemRole;
            App.IsAdmin = user.Admin;
            App.InstitutionId = user.InstitutionId;
            DBService.GetDB().AddAccount(tocken);
            CloudService.GetCloud().UpdateTocken(App.tocken);
        }

        /// <summary>
        /// Starts the sync over once when the configured resync version rises above the stored one.
        /// </summary>
        public void Resync(int version)
        {
            if (DBService.GetDB().isReSyncNeeded(version))
            {
                DBService.GetDB().ReSync(version);
            }
        }

        /// <summary>
        /// The name of the tenant's account when it is already linked to another user; null when
        /// the user may sign in to it.
        /// </summary>
        public string UserAlreadyLinkedWithDifferentAccount(string tenantId, string userId)
        {
            Account account = DBService.GetDB().GetAccount(tenantId);
            if (account == null || account.LinkStatus != (int)AccountLinkStatus.Linked
                || string.IsNullOrEmpty(account.UserID) || account.UserID == userId)
            {
                return null;
            }
            return string.IsNullOrWhiteSpace(account.InstitutionName) ? tenantId : account.InstitutionName;
        }

        /// <summary>
        /// True when another (not the active) account on the device is already signed in to the
        /// tenant.
        /// </summary>
        public bool UserAlreadyLoggedin(string tenantId)
        {
            Account account = DBService.GetDB().GetAccount(tenantId);
            return account != null && !account.Active && account.Tocken != null && account.Tocken.IsLoggedIn;
        }

        /// <summary>
        /// The tenant for a verify or reset request (the current one when none is given); the
        /// cloud client is given the verify/reset token for it when one is held.
        /// </summary>
        public string getProperTenantIdAndSetTocken(string tenantId)
        {
            string tenant = string.IsNullOrEmpty(tenantId) ? App.TenantID : tenantId;
            if (!string.IsNullOrEmpty(App.TockenForVerifyReset))
            {
                CloudService.GetCloud().UpdateTocken(App.TockenForVerifyReset, tenant);
            }
            return tenant;
        }

        /// <summary>
        /// True while no account on the device holds a token.
        /// </summary>
        public bool isFirstAccountLogin()
        {
            return DBService.GetDB().GetLoggedInAccounts().Count == 0;
        }
    }
}
