using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using ZalnoFen.com.dorvanor.reader.models;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.FCMNotifications;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using ZalnoFen.ViewModel;

namespace ZalnoFen
{
    public partial class CommonUtils
    {
        /// <summary>
        /// The version code of the running app, as the app reports it at start.
        /// </summary>
        public int AppVersionCode { get; private set; }

        /// <summary>
        /// Sets the state that depends on App.Environment: the backend root (the cloud client is
        /// pointed at it; the start and the environment choice in Settings run this), the web debugging setting, and
        /// the app's own tenants with their secrets, from the "tenants" section of the settings
        /// file (keyed by AccountType name) when it has one.
        /// </summary>
        public void setEnviromentValues()
        {
            App.BackendUrl = GetAppUrl(App.Environment);
            if (!string.IsNullOrEmpty(App.BackendUrl))
            {
                CloudService.GetCloud().UpdateBase();
            }
            App.WebkitDebugConfig = App.Environment == AppEnvironment.PRODUCTION ? WebkitConfig.Production : WebkitConfig.development;
            JObject tenants = null;
            try
            {
                tenants = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, BACKEND_SETTINGS_FILE)))["tenants"] as JObject;
            }
            catch (Exception)
            {
            }
            if (tenants == null)
            {
                return;
            }
            App.IPCHealthTenantID = (string)tenants.SelectToken(AccountType.Institution + ".tenantId") ?? App.IPCHealthTenantID;
            App.IPCHealthSecretKey = (string)tenants.SelectToken(AccountType.Institution + ".secret") ?? App.IPCHealthSecretKey;
            App.IXBELIX_TenantId = (string)tenants.SelectToken(AccountType.IXBELIX + ".tenantId") ?? App.IXBELIX_TenantId;
            App.IXBELIX_SecretKey = (string)tenants.SelectToken(AccountType.IXBELIX + ".secret") ?? App.IXBELIX_SecretKey;
            App.Personal_TenantId = (string)tenants.SelectToken(AccountType.Personal + ".tenantId") ?? App.Personal_TenantId;
            App.Personal_SecretKey = (string)tenants.SelectToken(AccountType.Personal + ".secret") ?? App.Personal_SecretKey;
            App.IPCHealthSupportingTenants = (string)tenants["supportingTenants"] ?? App.IPCHealthSupportingTenants;
            App.APPDomain = (string)tenants.Root.SelectToken("domains.app") ?? App.APPDomain;
            App.B2CCourseDomain = (string)tenants.Root.SelectToken("domains.b2cCourse") ?? App.B2CCourseDomain;
            App.FreeCourseDomain = (string)tenants.Root.SelectToken("domains.freeCourse") ?? App.FreeCourseDomain;
        }

        public void SetVersionCode(int versionCode)
        {
            AppVersionCode = versionCode;
        }

        /// <summary>
        /// Moves the single signed-in user of a store from before multiple accounts onto the
        /// institution account, which becomes the active, linked one.
        /// </summary>
        public void MultipleuserAccountMigration()
        {
            Tocken oldTocken = DBService.GetDB().GetOldAccount();
            if (oldTocken != null && oldTocken.IsLoggedIn && !string.IsNullOrEmpty(App.IPCHealthTenantID))
            {
                DBService.GetDB().UpdateAccount(App.IPCHealthTenantID, oldTocken, (int)AccountLinkStatus.Linked, true);
            }
            App.MultipleuserAccountMigrationNeeded = false;
        }

        /// <summary>
        /// Starts a full sync in the background; its view model becomes App.SyncHandler, so a
        /// later logout can cancel it.
        /// </summary>
        public void InitiateSync()
        {
            SyncViewModel syncViewModel = new SyncViewModel();
            App.SyncHandler = syncViewModel;
            Task.Run(() => syncViewModel.Execute());
        }

        /// <summary>
        /// Sends again the progress commits that failed while offline.
        /// </summary>
        public static void MakeFailedPatchCalls()
        {
            new LMSOfflineCommit().Execute(null);
        }

        /// <summary>
        /// Deletes all downloaded content under the storage folder; every product that was
        /// downloaded, queued or downloading is then marked not downloaded and leaves the queue.
        /// </summary>
        public void ClearAppOfflineData(string storagePath)
        {
            if (!string.IsNullOrEmpty(storagePath) && Directory.Exists(storagePath))
            {
                Directory.Delete(storagePath, true);
            }
            List<int> productIds = Realms.Realm.GetInstance().All<Product>()
                .Where(item => item.DownloadStatus != (int)Status.DOWNLOAD).Select(item => item.ProductId).ToList();
            foreach (int productId in productIds)
            {
                DBService.GetDB().RemoveDownloadItem(productId);
                DBService.GetDB().UpdateStatus(productId, Status.DOWNLOAD);
            }
        }

        /// <summary>
        /// Deletes a product's downloaded content (its folder, zip and PDF under the storage
        /// folder), drops it from the download queue and marks it not downloaded.
        /// </summary>
        public void DeleteContent(string storagePath, Product product)
        {
            string basePath = storagePath + product.ProductId;
            if (Directory.Exists(basePath))
            {
                Directory.Delete(basePath, true);
            }
            foreach (string file in new[] { basePath + ".zip", basePath + ".pdf" })
            {
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
            }
            DBService.GetDB().RemoveDownloadItem(product.ProductId);
            DBService.GetDB().UpdateStatus(product.ProductId, Status.DOWNLOAD);
        }

        static bool Failed(Response response)
        {
            return response.status == "error" || response.status == "internalError";
        }

        /// <summary>
        /// Sets the status of an assignment's product on the server (e.g. COMPLETED) and, once
        /// accepted, on the stored assignment.
        /// </summary>
        public async Task<Response> MarkCourseComplete(int productId, int assignmentId, string status)
        {
            MarkCourseComplete body = new MarkCourseComplete
            {
                ProductStatus = new com.dorvanor.reader.models.CourseStatus
                {
                    AssignmentId = assignmentId,
                    Status = status,
                    Product = new com.dorvanor.reader.models.ProductItem { Id = productId }
                }
            };
            Response response = await CloudService.GetCloud().UpdateProductStatus(productId.ToString(), App.tocken, JsonConvert.SerializeObject(body));
            if (!Failed(response))
            {
                DBService.GetDB().UpdateAssignmentProductStatus(assignmentId, status);
            }
            return response;
        }

        /// <summary>
        /// Fetches the assignment again and stores what changed on it.
        /// </summary>
        public async Task<Response> RefreshAssignment(int assignmentId, Assignment assignment)
        {
            Response response = await CloudService.GetCloud().AssignmentRefresh(assignmentId);
            if (!Failed(response))
            {
                try
                {
                    var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling.Ignore };
                    JToken data = JObject.Parse(response.data);
                    Assignment refreshed = (data["assignment"] ?? data).ToObject<Assignment>(JsonSerializer.Create(settings));
                    DBService.GetDB().UpdateAssignmentonRefresh(assignment.AssignmentNumber, refreshed);
                }
                catch (Exception e)
                {
                    LogEvent("RefreshAssignment", new Dictionary<string, string> { ["Exception"] = e.Message });
                }
            }
            return response;
        }

        /// <summary>
        /// Asks to join (EnrolmentAction.enroll) or leave a session and, once accepted, stores the
        /// enrolment as the server answers it (status, enrolled count, approval time), so joining
        /// a full session's waitlist shows the user waitlisted.
        /// </summary>
        public async Task<Response> SubmitEnrollmentResponse(string enrollAction, int enrollmentId)
        {
            JObject body = new JObject { ["enrollmentId"] = enrollmentId, ["action"] = enrollAction };
            Response response = await CloudService.GetCloud().EnrollAction(body.ToString(Formatting.None));
            if (!Failed(response))
            {
                var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling.Ignore };
                Enrolments answered = JObject.Parse(response.data)["enrollment"].ToObject<Enrolments>(JsonSerializer.Create(settings));
                DBService.GetDB().InsertOrUpdateEnrolments(new List<Enrolments> { answered });
            }
            return response;
        }

        /// <summary>
        /// Commits a PDF's reading progress (the page shown) for its assignment: stored on the
        /// assignment first, then sent in the background.
        /// </summary>
        public void commitStatus(int productId, LauncherData launcherData, int currentPage)
        {
            ReaderConfig config = launcherData.ReaderConfig;
            if (config.cmiData != null && config.cmiData.CurrentData != null)
            {
                config.cmiData.CurrentData.CurrentPage = currentPage;
                config.cmiData.UpdatedTime = GetCurrentUtcZone();
            }
            LmsCommitPayLoad payLoad = new LmsCommitPayLoad
            {
                ProductStatus = new com.dorvanor.reader.models.ProductStatus
                {
                    AssignmentId = config.assignmentNumber,
                    Attempt = config.attempt,
                    Sco = new ScoInstance { Id = config.CurrentTocId, InstanceId = config.scoInstanceId, Data = config.cmiData },
                    Product = new ProductIteam
                    {
                        Id = productId,
                        LastReadPage = currentPage,
                        ReadPercentage = config.readPercentage,
                        Status = config.cmiData == null || string.IsNullOrEmpty(config.cmiData.CMICORELESSON_STATUS) ? Enumerations.CourseStatus.IN_COMPLETE : config.cmiData.CMICORELESSON_STATUS
                    }
                }
            };
            string commitData = JsonConvert.SerializeObject(payLoad);
            if (config.cmiData != null)
            {
                DBService.GetDB().UpdateProductPatchCallDetails(launcherData, commitData);
            }
            string key = !App.isLoggedIn && !string.IsNullOrEmpty(App.PublicTocken) ? App.PublicTocken : App.tocken;
            Task.Run(() => CloudService.GetCloud().ScormPatchAsync(productId.ToString(), key, commitData));
        }

        /// <summary>
        /// Registers this device for push messages under the signed-in user, and stores the token
        /// once the server has it (logout removes it again). Does nothing while nobody is signed in.
        /// </summary>
        public void HandleFCMTokenDetails(string fcmToken)
        {
            if (!App.isLoggedIn || string.IsNullOrEmpty(fcmToken))
            {
                return;
            }
            FCMUserDeviceInstance instance = new FCMUserDeviceInstance
            {
                DeviceInstance = new UserDeviceInstance
                {
                    UserId = App.UserId,
                    InstanceId = fcmToken,
                    Device = new Device { Platform = DeviceType.android.ToString(), Version = System.Environment.OSVersion.VersionString }
                }
            };
            string userId = App.UserId;
            Task.Run(async () =>
            {
                Response response = await CloudService.GetCloud().PostUserDeviceInstance(JsonConvert.SerializeObject(instance));
                if (!Failed(response))
                {
                    DBService.GetDB().InsertFCMToken(fcmToken, userId);
                }
            });
        }
    }
}
