/*
 * Holds process-wide mutable state in one static class: credentials and tenant identifiers,
 * session tokens, current user details, environment choice, analytics and SDK keys, and service
 * interfaces for logging, sync and event publishing. Every member is a public static field, so any
 * code can read or overwrite it, and nothing here guards concurrent access. Static field
 * initializers run in textual order, which is why BackendUrl can be built from Environment
 * declared just above it.
 */
using System;
using System.Collections.Generic;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;

namespace ZalnoFen
{
    public static class App
    {
        public static string SecretKey;
        public static string TenantID;
        public static bool isLoggedIn;
        /// <summary>
        /// These three service fields have no initializer and stay null until assigned, so calling
        /// a member on one before setup throws a NullReferenceException.
        /// </summary>
        public static ILog Logger;
        public static ISyncHandler SyncHandler;
        public static IPublishEvent PublishEvent;

        public static string InstitutionId;
        public static string PlatformId;

		public static AppEnvironment Environment = AppEnvironment.PRODUCTION;
        /// <summary>
        /// Computed once when the class is initialized; changing Environment later does not update
        /// this URL unless BackendUrl is reassigned as well.
        /// </summary>
        public static string BackendUrl = CommonUtils.GetAppUrl(Environment);
        public static ulong APP_SCHEMA_VERSION = 48;
        public static string IPCHealthSecretKey = null;
        public static string IPCHealthTenantID = null;
        public static string FreeCourseDomain = null;
        public static string APPDomain = null;
        public static string B2CCourseDomain = null;
        public static string IXBELIX_SecretKey = null;
        public static string OldUserId = null;
        public static string IPCHealthSupportingTenants = null;
        public static string IXBELIX_TenantId = null;
        public static string Personal_SecretKey = null;
        public static string Personal_TenantId = null;
        public static string IXBELIXAppBannerURL = "https://portal.example/assets/AppBanner.jpg";
        public static AccountType CurrentAccountType = AccountType.Institution;
        public static WebkitConfig WebkitDebugConfig = WebkitConfig.Production;
        public static Kinesis KINESIS = Kinesis.Active;
        public static string tocken = "";
        public static string refersh = "";
        public static string UserId = "";
        public static string UserName = "";
        public static string EmployeeCode = "";
        public static string Department = "";
        public static string OrgRole = "";
        public static string SystemRole = "";
        public static string DomainName = "qa.platform.example";
        public static bool IsAdmin = false;
        public static String ANALYTICS_KEY_ANDROID = "YOUR_ANDROID_ANALYTICS_KEY";
        public static String ANALYTICS_KEY_IOS = "YOUR_IOS_ANALYTICS_KEY";
        public static bool LoggerEnabled = true;
        public static string PackageName = "";
        /// <summary>
        /// The app's offline storage root (its Utils.StoragePath), set at start; GetStoragePath answers it.
        /// </summary>
        public static string StoragePath = null;
        public static string SelleLioAppID = "YOUR_SELLELIO_APP_ID";
        public static string SelleLioAppKey = "YOUR_SELLELIO_APP_KEY";
        /// <summary>
        /// Starts as IN_PROGRESS, so any reader sees a token fetch as pending until some code
        /// stores another SyncStatus.
        /// </summary>
        public static SyncStatus TokenFetch = SyncStatus.IN_PROGRESS;

        public static string UUID = string.Empty;
        public static string PublicTocken = "";
        public static bool IsCustom = false;
        /// <summary>
        /// Maps string keys to lists of ints and is created empty, so callers can add entries
        /// without a null check.
        /// </summary>
        public static IDictionary<string, System.Collections.Generic.List<int>> excludeList = new Dictionary<string, System.Collections.Generic.List<int>>();
        public static ExcludeData ExcludeDataModel = new ExcludeData();
        public static string SessionId = "";
        public static string TockenForVerifyReset = null;
        public static bool CalraBexPopupShown = false;
        public static bool MultipleuserAccountMigrationNeeded = false;
        public static string OldToken = null;

        public static string UniversalLinkUrl = null;
    }
}
