/*
 * Keeps a local Realm database in step with course progress and with a persisted download queue.
 * Assignment rows take statuses, scores, attempts and read percentages from server status lists or
 * from commit payloads, and they get completion status and cached player data. DownloadQueue rows
 * are keyed by product id and hold an order, sizes, a platform download id, retry counts and
 * auto-resume state, which the pause, reset and progress methods read. Each change opens its own
 * write transaction on the default Realm instance, except UpdateRelevantAssignment, which relies
 * on a transaction its caller has already opened.
 */
using Realms;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ZalnoFen.Helper;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using ZalnoFen.com.dorvanor.reader.models;
using ZalnoFen.Model;

namespace ZalnoFen.offline
{
    public partial class DBService
    {
        /// <summary>
        /// Applies all statuses in one write transaction, so they commit together. A status whose
        /// AssignmentId matches no stored assignment is skipped without error.
        /// </summary>
        public void UpdateDynamicStatus(List<DynamicStatus> dynamicStatuses)
        {
            Realm realm = Realm.GetInstance();
            using (Transaction trans = realm.BeginWrite())
            {
                foreach (DynamicStatus status in dynamicStatuses)
                {
                    var relevAssignment = realm.Find<Model.Assignment>(status.AssignmentId);
                    if (relevAssignment != null)
                    {
                        relevAssignment.LastAttempt = status.LastAttempt;
                        // The attempt limit is set to a fixed 3 on every update, whatever value
                        // the status carries.
                        relevAssignment.AttemptLimit = 3;
                        relevAssignment.ReadPercentage = status.ReadPercentage;
                        relevAssignment.ProductStatus = status.ProductStatus;
                        // Course status only moves to "COMPLETED"; if the product status is not
                        // complete, the stored course status is kept rather than cleared.
                        relevAssignment.CourseStatus = CommonUtils.GetInstance().IsCourseCompleted(status.ProductStatus) ? "COMPLETED" : relevAssignment.CourseStatus;
                        relevAssignment.LastAttemptStatus = status.LastAttemptStatus;
                        relevAssignment.Score = status.Score;
                        relevAssignment.MinScore = status.MinScore;
                        relevAssignment.AssignmentExpired = status.IsExpired;

                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Reads progress out of a commit payload, merges it into the product's relevant
        /// assignment, and saves the result in one write transaction. ICF payloads nest their
        /// values under lmsCommit; other payloads carry the raw score at the top level.
        /// </summary>
        public void UpdateProductPatchCallDetails(string commitData, bool icfContent, int productId)
        {
            string lessonStatus = AssignmentHelper.SetOfflineAssignmentLessonStatus(commitData, icfContent);
            // Defaults used when a field is absent: read percentage "1", score "0", and attempt
            // -1, a sentinel meaning the stored attempt is left unchanged.
            string readPerc = "1";
            int attempt = -1;
            string score = "0";

            if (icfContent)
            {
                JObject dataObj = JObject.Parse(commitData);
                // Expected ICF shape: lmsCommit holds an optional attempt, sco.data holds an
                // optional "cmi.core.score.raw", and product holds an optional readPercentage.
                dataObj = (JObject)dataObj["lmsCommit"];
                attempt = dataObj.Property("attempt") != null ? int.Parse(dataObj["attempt"].ToString()) : -1;
                JObject dataField = (JObject)dataObj["sco"]["data"];
                score = dataField.Property("cmi.core.score.raw") != null ? dataField["cmi.core.score.raw"].ToString() : "0";
                dataObj = (JObject)dataObj["product"];
                readPerc = dataObj.Property("readPercentage") != null ? dataObj["readPercentage"].ToString() : "1";
            }
            else
            {
                JObject dataObj = JObject.Parse(commitData);
                score = dataObj.Property("cmi.core.score.raw") != null ? dataObj["cmi.core.score.raw"].ToString() : "0";
            }

            Realm realm = Realm.GetInstance();
            var assignment = AssignmentHelper.GetRelevantAssignment(GetProduct(productId));
            // The new product status combines the stored status with this lesson's status. Reads
            // like this can happen before the write transaction; only the changes have to go
            // inside it.
            var calculatedModStatus = AssignmentHelper.CalculateOverallProductStatus(assignment.ProductStatus, lessonStatus);

            using (Transaction trans = realm.BeginWrite())
            {
                assignment.LastAttemptStatus = lessonStatus;
                assignment.ProductStatus = calculatedModStatus;
                assignment.CourseStatus = CommonUtils.GetInstance().IsCourseCompleted(calculatedModStatus) ? "COMPLETED" : assignment.CourseStatus;
                assignment.ReadPercentage = readPerc;
                if (attempt != -1)
                {
                    assignment.LastAttempt = attempt;
                }
                // The score is stored as given, even if it is lower than the score already stored.
                assignment.Score = score.ToString();
                trans.Commit();
            }
        }

        /// <summary>
        /// Has no transaction of its own, so the caller must already hold a write transaction on
        /// the same realm, as Realm requires for Add. For each assignment's product, it first
        /// attaches any child assignments not yet in the product's list. It then points
        /// RelevantAssignmentId at the chosen assignment's number and upserts the product.
        /// Assignments whose product is not stored are skipped.
        /// </summary>
        private void UpdateRelevantAssignment(List<Assignment> assignments, Realm realm)
        {
            foreach (var assignment in assignments)
            {
                Model.Home.Product product = GetProduct(assignment.ProductId);
                if (product != null)
                {
                    var productAssignments = GetChildAssignments(product);
                    foreach (var assg in productAssignments)
                    {
                        if (!product.Assignments.Contains(assg))
                        {
                            product.Assignments.Add(assg);
                        }
                    }
                    var relevantAssignment = AssignmentHelper.GetRelevantAssignment(productAssignments);
                    if (relevantAssignment != null)
                    {
                        product.RelevantAssignmentId = relevantAssignment.AssignmentNumber;
                    }
                    realm.Add(product, update: true);
                }
            }
        }

        /// <summary>
        /// Returns the existing queue row for the product if there is one, so calling this twice
        /// does not enqueue twice. Otherwise it appends a new row.
        /// </summary>
        public DownloadQueue InsertDownloadQueueItem(int productId)
        {
            Realm realm = Realm.GetInstance();
            DownloadQueue item = realm.Find<DownloadQueue>(productId);
            if (item != null)
            {
                return item;
            }
            // The new order is one past the current row count, e.g. with 3 queued rows the new
            // item gets QueueOrder 4.
            int queueOrder = realm.All<DownloadQueue>().Count() + 1;
            DownloadQueue queueItem = new DownloadQueue
            {
                Id = productId,
                QueueOrder = queueOrder
            };

            using (Transaction trans = realm.BeginWrite())
            {
                // update: false inserts without overwriting; the Find above has already ruled out
                // an existing row with this key.
                realm.Add(queueItem, update: false);
                trans.Commit();
            }
            // Re-reads the row so the caller gets the managed object from the realm rather than
            // the unmanaged one built above.
            return realm.Find<DownloadQueue>(productId);
        }

        /// <summary>
        /// Records the expected size and switches auto-resume on in the same commit. Nothing
        /// happens if the product is not queued.
        /// </summary>
        public void UpdateDownloadItemTotalSize(int totalSize, int productId)
        {
            Realm realm = Realm.GetInstance();
            DownloadQueue item = realm.Find<DownloadQueue>(productId);
            if (item == null)
            {
                return;
            }

            using (Transaction trans = realm.BeginWrite())
            {
                item.TotalSize = totalSize;
                item.AutoResume = true;
                trans.Commit();
            }
        }

        /// <summary>
        /// Stores the platform download id, later returned by FetchDownloadId. Nothing happens if
        /// the product is not queued.
        /// </summary>
        public void UpdateDownloadItemId(long downloadId, int productId)
        {
            Realm realm = Realm.GetInstance();
            DownloadQueue item = realm.Find<DownloadQueue>(productId);
            if (item == null)
            {
                return;
            }

            using (Transaction trans = realm.BeginWrite())
            {
                item.DownloadId = downloadId;
                trans.Commit();
            }
        }
        /// <summary>
        /// With setNinety the passed size is ignored and progress is pinned at 90% of TotalSize,
        /// e.g. TotalSize 1000 gives DownloadedSize 900. Exceptions from the write are caught and
        /// their stack trace is written to the console.
        /// </summary>
        public void UpdateDownloadItemDownloadedSize(long downloadedSize, int productId, bool setNinety = false)
        {
            Realm realm = Realm.GetInstance();
            DownloadQueue item = realm.Find<DownloadQueue>(productId);
            if (item == null)
            {
                return;
            }
            try
            {
                using (Transaction trans = realm.BeginWrite())
                {
                    if (setNinety)
                    {
                        item.DownloadedSize = (long)(0.9 * item.TotalSize);
                    }
                    else
                    {
                        item.DownloadedSize = downloadedSize;
                    }
                    trans.Commit();
                }
            }
            catch (Exception ada)
            {
                Console.Write(ada.StackTrace);
            }

        }
        /// <summary>
        /// Removes the product's queue row if present. Any exception, including one from opening
        /// the realm, is caught and dropped.
        /// </summary>
        public void RemoveDownloadItem(int productId)
        {
            try
            {
                Realm realm = Realm.GetInstance();
                DownloadQueue item = realm.Find<DownloadQueue>(productId);
                if (item == null)
                {
                    return;
                }
                using (Transaction trans = realm.BeginWrite())
                {
                    realm.Remove(item);
                    trans.Commit();
                }
            }
            catch(Exception)
            {

            }
           
        }

        /// <summary>
        /// Returns whole-percent progress with integer division, e.g. 450 of 1000 bytes gives 45. A
        /// missing row, a zero downloaded size or a zero total returns 0, and the zero total case
        /// also avoids dividing by zero.
        /// </summary>
        public int FetchDownloadProgress(int productId)
        {
            DownloadQueue item = Realm.GetInstance().Find<DownloadQueue>(productId);
            if (item == null || item.DownloadedSize == 0 || item.TotalSize == 0)
            {
                return 0;
            }
            return (int)((item.DownloadedSize * 100) / (item.TotalSize));
        }

        /// <summary>
        /// Returns 0 when the product has no queue row.
        /// </summary>
        public long FetchDownloadId(int productId)
        {
            DownloadQueue item = Realm.GetInstance().Find<DownloadQueue>(productId);
            if (item == null)
            {
                return 0L;
            }
            return item.DownloadId;
        }
        /// <summary>
        /// Sets every queued product back to the DOWNLOAD status and then empties the queue, all in
        /// one commit. The rows are copied into a list first so the loop does not iterate a live
        /// result while those rows are being removed.
        /// </summary>
        public void ResetDownloadStatus()
        {
            Realm realm = Realm.GetInstance();
            List<DownloadQueue> downloadItems = realm.All<DownloadQueue>().ToList();
            using (Transaction trans = realm.BeginWrite())
            {
                foreach (var item in downloadItems)
                {
                    GetProduct(item.Id).DownloadStatus = (int)Enumerations.Status.DOWNLOAD;
                }
                realm.RemoveAll<DownloadQueue>();
                trans.Commit();
            }
        }
        /// <summary>
        /// Products that are downloading or already paused become PAUSED, and every other queued
        /// product becomes WAITING. Queue rows themselves are not removed.
        /// </summary>
        public void PauseAllDownloads()
        {
            Realm realm = Realm.GetInstance();
            List<DownloadQueue> downloadItems = realm.All<DownloadQueue>().ToList();
            using (Transaction trans = realm.BeginWrite())
            {
                foreach (var item in downloadItems)
                {
                    var product = GetProduct(item.Id);
                    if (product.DownloadStatus == (int)Enumerations.Status.DOWNLOADING || product.DownloadStatus == (int)Enumerations.Status.DOWNLOADING || product.DownloadStatus == (int)Enumerations.Status.PAUSED)
                    {
                        product.DownloadStatus = (int)Enumerations.Status.PAUSED;
                    }
                    else
                    {
                        product.DownloadStatus = (int)Enumerations.Status.WAITING;
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Returns the queue in ascending QueueOrder, the order the other methods use for appending
        /// and requeueing.
        /// </summary>
        public List<DownloadQueue> FetchDownloadQueueItems()
        {
            return Realm.GetInstance().All<DownloadQueue>().OrderBy(item => item.QueueOrder).ToList();
        }

        public DownloadQueue FetchDownloadQueueItem(int productId)
        {
            return Realm.GetInstance().Find<DownloadQueue>(productId);
        }

        /// <summary>
        /// Moves a failed download to the back of the queue: it increments its retry count, gives
        /// it an order one past the current last item, and marks the product WAITING. It returns
        /// early when either the queue row or the product is missing.
        /// </summary>
        public void UpdateDownloadStatusAndRetryCount(int productId)
        {
            Realm realm = Realm.GetInstance();
            DownloadQueue item = realm.Find<DownloadQueue>(productId);
            var product = GetProduct(productId);
            if (item == null || product == null)
            {
                return;
            }
            // The list cannot be empty here, because the item found above is in it; e.g. with a
            // last order of 7 the item becomes 8.
            int queue = FetchDownloadQueueItems().Last().QueueOrder + 1;
            using (Transaction trans = realm.BeginWrite())
            {
                item.RetryCount += 1;
                item.QueueOrder = queue;
                product.DownloadStatus = (int)Enumerations.Status.WAITING;
                trans.Commit();
            }
        }

        /// <summary>
        /// When resume data is supplied it is stored and AutoResume takes the given status. Without
        /// resume data, AutoResume is forced to false whatever status was passed.
        /// </summary>
        public void ToggleAutoResume(int productId, string resumeDataForIOS = null, bool status = false)
        {
            Realm realm = Realm.GetInstance();
            DownloadQueue item = realm.Find<DownloadQueue>(productId);
            if (item == null)
            {
                return;
            }
            using (Transaction trans = realm.BeginWrite())
            {
                if (resumeDataForIOS != null)
                {
                    item.ResumeDataForIOS = resumeDataForIOS;
                    item.AutoResume = status;
                }
                else
                    item.AutoResume = false;
                trans.Commit();
            }
        }

        /// <summary>
        /// Writes player progress and the raw commit payload to the relevant assignment, then lets
        /// ClearCMIDataWhenRetry wipe the saved data if the assignment now needs a retry. Any
        /// exception is logged with its message only, and the write is then skipped or left partial
        /// depending on where it happened.
        /// </summary>
        public void UpdateProductPatchCallDetails(LauncherData launcherData, string commitPayLoad)
        {
            try
            {
                string lessonStatus = AssignmentHelper.SetOfflineAssignmentLessonStatus(launcherData.ReaderConfig.cmiData);
                Realm realm = Realm.GetInstance();
                var assignment = AssignmentHelper.GetRelevantAssignment(GetProduct(launcherData.ReaderConfig.productId));
                var calculatedModStatus = AssignmentHelper.CalculateOverallProductStatus(assignment.ProductStatus, lessonStatus);

                using (Transaction trans = realm.BeginWrite())
                {
                    assignment.CommitPayLoad = commitPayLoad;
                    assignment.LastAttemptStatus = lessonStatus;
                    assignment.ProductStatus = calculatedModStatus;
                    assignment.CourseStatus = CommonUtils.GetInstance().IsCourseCompleted(calculatedModStatus) ? "COMPLETED" : assignment.CourseStatus;
                    assignment.ReadPercentage = launcherData.ReaderConfig.readPercentage;
                    assignment.LastAttempt = launcherData.ReaderConfig.attempt;

                    // The stored score only ever rises: it is replaced when empty or when the new
                    // raw score is higher. A raw score that is empty or not an integer leaves the
                    // stored score as it is.
                    if (int.TryParse(launcherData.ReaderConfig.cmiData.CMICORESCORERAW, out int rawScore) && (string.IsNullOrWhiteSpace(assignment.Score) || int.Parse(assignment.Score) < rawScore))
                    {
                        assignment.Score = launcherData.ReaderConfig.cmiData.CMICORESCORERAW;
                    }
                    // The whole launcher data object is stored as JSON so it can be restored
                    // later.
                    assignment.CmiData = JsonConvert.SerializeObject(launcherData);
                    trans.Commit();
                }
                // Runs after the commit so the retry check sees the status just written; in the
                // retry case the payload and CMI data saved above are cleared again.
                ClearCMIDataWhenRetry(launcherData.ReaderConfig.productId);
            }
            catch (Exception ada)
            {
                CommonUtils.GetInstance().LogEvent("UpdateProductPatchCallDetails", new Dictionary<string, string>
                {
                    ["Exception"] = ada.Message
                });
            }
        }

        /// <summary>
        /// Clears the saved commit payload, the exam test instances and the CMI data, but only when
        /// the assignment's button status is exactly "retry". In every other case it leaves
        /// everything unchanged.
        /// </summary>
        public void ClearCMIDataWhenRetry(int productId)
        {
            Realm realm = Realm.GetInstance();
            var assignment = AssignmentHelper.GetRelevantAssignment(GetProduct(productId));
            if (CommonUtils.GetInstance().GetButtonStatus(assignment) == "retry")
            {
                using (Transaction trans = realm.BeginWrite())
                {
                    assignment.CommitPayLoad = "";
                    assignment.ExamTestInstance.Clear();
                    assignment.CmiData = "";
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Stores manifest data on the product's relevant assignment; failures are logged with
        /// their message instead of being thrown.
        /// </summary>
        public void UpdateManifestData(int productId, string manifestData)
        {
            try
            {
                Realm realm = Realm.GetInstance();
                Model.Assignment assignment = AssignmentHelper.GetRelevantAssignment(GetProduct(productId));
                using (Transaction trans = realm.BeginWrite())
                {
                    assignment.ManifestData = manifestData;
                    trans.Commit();
                }
            }
            catch (Exception er)
            {
                CommonUtils.GetInstance().LogEvent("DBService - UpdateManifestData - exception", new Dictionary<string, string>
                {
                    ["Error"] = er.Message

                });
            }

        }


        /// <summary>
        /// Updates the exam data of every stored instance whose PageId matches. It appends a new
        /// instance only when none match, so a page is not duplicated by this method.
        /// </summary>
        public void AddorUpdateExamTestInstance(int productId, string pageId, string examData)
        {
            try
            {
                Realm realm = Realm.GetInstance();
                Assignment assignment = AssignmentHelper.GetRelevantAssignment(GetProduct(productId));
                bool isPageIdExist = false;
                using (Transaction trans = realm.BeginWrite())
                {
                    foreach (var test in assignment.ExamTestInstance)
                    {
                        if (test.PageId == pageId)
                        {
                            test.ExamData = examData;
                            isPageIdExist = true;
                        }
                    }
                    if (!isPageIdExist)
                    {
                        assignment.ExamTestInstance.Add(new Model.ExamTestInstance() { PageId = pageId, ExamData = examData });
                    }

                    trans.Commit();
                }
            }
            catch (Exception er)
            {
                // Failures are published as an exception event instead of being thrown.
                App.PublishEvent.PublishExceptionEvent("C_AddorUpdateExam", er);
            }

        }


        public Assignment GetAssignment(int assignmentNo)
        {
            // The assignment number is passed to Find as a long; null comes back when no
            // assignment has that key.
            return Realm.GetInstance().Find<Assignment>((long)assignmentNo);
        }

        /// <summary>
        /// Removes nothing: on first use it inserts a ContentStatus marker row and returns true,
        /// and once a row exists it returns false. Callers can treat true as meaning no earlier
        /// data existed.
        /// </summary>
        public bool ClearExistingData()
        {
            Realm realm = Realm.GetInstance();
            if (!realm.All<ContentStatus>().Any())
            {
                using (Transaction trans = realm.BeginWrite())
                {
                    realm.Add(new ContentStatus(), update: false);
                    trans.Commit();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// The product must be a managed object of the default realm, because it is changed inside
        /// that realm's write transaction.
        /// </summary>
        public void SetProductFormat(Model.Home.Product product, string format)
        {
            Realm realm = Realm.GetInstance();
            using (Transaction trans = realm.BeginWrite())
            {
                product.Format = format;
                trans.Commit();
            }
        }

        /// <summary>
        /// Deletes every object of every type, then calls InitAccounts after the commit so the
        /// account data is set up again on an empty database.
        /// </summary>
        public void ClearRealmDB()
        {
            Realm realm = Realm.GetInstance();
            using (Transaction trans = realm.BeginWrite())
            {
                realm.RemoveAll();
                trans.Commit();
            }
            InitAccounts();
        }

        /// <summary>
        /// Deletes each product and the assignments in its list in one commit. The assignments are
        /// removed first, while the product and its list are still valid. Ids with no stored
        /// product are skipped.
        /// </summary>
        public void RemoveProductsAndAssociatedAssignments(List<int> productIds)
        {
            Realm realm = Realm.GetInstance();
            using (Transaction trans = realm.BeginWrite())
            {
                foreach (int productId in productIds)
                {
                    Model.Home.Product product = GetProduct(productId);
                    if (product != null)
                    {
                        foreach (Assignment a in product.Assignments)
                        {
                            realm.Remove(a);
                        }
                        realm.Remove(product);
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Adds a token row without update, so it inserts rather than overwrites an existing row.
        /// </summary>
        public void InsertFCMToken(string token, string userId)
        {
            Model.FCMNotifications.FCMInstanceId tokenObj = new Model.FCMNotifications.FCMInstanceId { UserId = userId, InstanceId = token };
            Realm realm = Realm.GetInstance();
            using (Transaction trans = realm.BeginWrite())
            {
                realm.Add(tokenObj, false);
                trans.Commit();
            }
        }

        /// <summary>
        /// Reads the last stored token before deleting all token rows, because a removed Realm
        /// object can no longer be read. Returns null when no token is stored.
        /// </summary>
        public string RemoveFCMToken()
        {
            Realm realm = Realm.GetInstance();
            var tokenObj = realm.All<Model.FCMNotifications.FCMInstanceId>().LastOrDefault();
            var token = tokenObj?.InstanceId;
            using (Transaction trans = realm.BeginWrite())
            {
                realm.RemoveAll<Model.FCMNotifications.FCMInstanceId>();
                trans.Commit();
            }
            return token;
        }

        /// <summary>
        /// Upserts the status: a row with the same primary key is overwritten, otherwise one is
        /// inserted.
        /// </summary>
        public void InsertOrUpdateAppUpdateStatus(AppUpdateStatus updateStatus)
        {
            Realm realm = Realm.GetInstance();
            using (Transaction trans = realm.BeginWrite())
            {
                realm.Add(updateStatus, true);
                trans.Commit();
            }
        }

        /// <summary>
        /// Looks up the single status row under a fixed string key; returns null when it has not
        /// been stored yet.
        /// </summary>
        public AppUpdateStatus GetAppUpdateStatus()
        {
            return Realm.GetInstance().Find<AppUpdateStatus>("ipchealth");
        }
    }
}
