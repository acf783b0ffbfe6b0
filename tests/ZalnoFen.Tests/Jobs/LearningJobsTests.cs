/*
 * Runs the app's view models, CloudService and CommonUtils helpers against the backend that
 * BackendFixture starts, and checks both the device store (DBService) and the server's recorded
 * State. Each test signs in first, usually with a full sync. Callback-style calls are awaited
 * through Call.Wait, and background work is polled with Call.Until. Server state is read only
 * under State.Sync. Offline cases point App.BackendUrl at a port where nothing listens and restore
 * it in a finally block, so later steps and later tests reach the server again.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalnoFen.Cloud;
using ZalnoFen.com.dorvanor.components;
using ZalnoFen.com.dorvanor.models;
using ZalnoFen.com.dorvanor.reader;
using ZalnoFen.com.dorvanor.reader.models;
using ZalnoFen.com.dorvanor.reader.patformComponents;
using ZalnoFen.com.dorvanor.services;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using ZalnoFen.Model.Feedback;
using ZalnoFen.offline;
using ZalnoFen.ViewModel;

namespace ZalnoFen.Tests.Jobs
{
    /// <summary>
    /// Feedback, content launch data, progress commits, exams, downloads, device registration and
    /// app versions, as the reader, download and notification code calls them.
    /// </summary>
    [Collection("Backend")]
    public class LearningJobsTests
    {
        private readonly BackendFixture _backend;

        /// <summary>
        /// xUnit builds a new instance for each test, so this constructor runs before every test in
        /// the class.
        /// </summary>
        public LearningJobsTests(BackendFixture backend)
        {
            _backend = backend;
            // Waits until nothing has been logged or published for 200 ms, so that sync feeds or
            // commits left over from the previous test cannot land in this one.
            _backend.Quiesce();
        }

        /// <summary>
        /// Ignores nulls and unknown members, so a launch payload with fields that LauncherData
        /// lacks still deserialises.
        /// </summary>
        private static readonly JsonSerializerSettings Lenient = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling.Ignore };

        /// <summary>
        /// Fetches the launch data as the launcher screen does, which also keeps the product's
        /// format from it.
        /// </summary>
        private static (APIResponseStatus Status, string Data) ReadLaunchData(int productId, int assignmentId)
        {
            // The attempt is fixed at 1. The callback's data is the raw launch payload, which
            // callers compare with what the store keeps.
            var result = Call.Wait(done => new GetReaderDataViewModel().Execute(new GetReaderDataCommand { id = productId, assignmentId = assignmentId, attempt = 1, callbackListener = done }));
            Call.Ok(result);
            // Requires the payload to carry readerConfig. The asset format is written into the
            // stored product, which the SCORM test then reads back as "zip".
            DBService.GetDB().SetProductFormat(DBService.GetDB().GetProduct(productId), JsonConvert.DeserializeObject<LauncherData>(result.Data, Lenient).ReaderConfig.assetFormat);
            return result;
        }

        [Fact]
        public async Task FeedbackQuestionsAreStoredAndTheAnswersSent()
        {
            _backend.SignInAndSync("asha", "t-northwind");
            // feedbackId 7001 is the survey and 8501 is the feedback assignment under assignment
            // 8001; the view model stores the questions on that assignment.
            var result = Call.Wait(done => new FeedbackQuestionViewmodel().Execute(new FeedbackQuestionsCommand { feedbackId = 7001, assignmentId = 8001, feedbackAssignmentId = 8501, callbackListener = done }));
            Call.Ok(result);
            FeedbackAssignment feedback = CommonUtils.GetInstance().GetFeedbackAssignment(DBService.GetDB().GetAssignment(8001).AssignmentFeedbacks, 8501);
            // The store must keep exactly as many questions as the response's "questions" array
            // holds.
            Assert.Equal(JObject.Parse(result.Data)["questions"].Count(), feedback.Feedback.questions.Count);

            var answers = new FeedbackResponse { AssignmentId = 8001, AssignmentSurveyId = 8501 };
            // Builds one answer for each stored question, each with the text "Fine", so every
            // question the server sent is answered.
            answers.questions.AddRange(feedback.Feedback.questions.Select(q => new RespondedQuestion { Id = q.Id, Text = "Fine" }));
            var sent = await CloudService.GetCloud().SubmitFeedbackResponse(feedback, answers);

            // A status of "data" marks a cloud call that returned a body; the same check is used
            // for every CloudService call below.
            Assert.Equal("data", sent.status);
            lock (_backend.State.Sync)
            {
                // The server files the answers under the survey id (the feedbackId 7001) and the
                // signed-in user's server id.
                Assert.Contains(_backend.State.SurveyAnswers, a => (int)a["surveyId"] == 7001 && (string)a["userId"] == "1001");
            }
        }

        [Fact]
        public void LaunchDataAndTheScormConfigAreStoredForTheCourse()
        {
            _backend.SignInAndSync("asha", "t-northwind");
            var launch = ReadLaunchData(511, 8007);
            // The launch payload is stored verbatim as the product's CMI data until the config
            // call replaces it.
            Assert.Equal(launch.Data, DBService.GetDB().GetCMIData(511));
            Assert.Equal("zip", DBService.GetDB().GetProduct(511).Format);

            // ActionType.CMIDATA together with the stored asset revision id asks for the SCORM
            // config of product 511.
            var config = Call.Wait(done => new ProductConfigViewModel().Execute(new ScormConfigCommand { id = 511, AssetId = DBService.GetDB().GetAssetRevisionId(511), ActionType = ActionType.CMIDATA, callbackListener = done }));

            Call.Ok(config);
            Assert.Equal("1", DBService.GetDB().GetScoId(511));
            // The SCO id comes out as "1", and the instance id equals the assignment id 8007.
            Assert.Equal("8007", DBService.GetDB().GetScoInstanceId(511));
            // After the config call, the stored CMI data becomes the response's cmiData entry
            // under the SCO id "1", not the whole body.
            Assert.Equal(JObject.Parse(config.Data)["cmiData"]["1"].ToString(), DBService.GetDB().GetCMIData(511));
        }

        private int CommitCount()
        {
            // Taken under State.Sync because the server's request threads append commits.
            lock (_backend.State.Sync)
            {
                return _backend.State.Commits.Count;
            }
        }

        [Fact]
        public void AProgressCommitReachesTheServerAndAFailedOneIsRetried()
        {
            _backend.SignInAndSync("asha", "t-northwind");
            var launch = ReadLaunchData(503, 8004);
            LauncherData launcher = JsonConvert.DeserializeObject<LauncherData>(launch.Data, Lenient);
            int commits = CommitCount();

            // A commit without a raw score keeps the stored score and still stores the progress.
            DBService.GetDB().GetAssignment(8004).Score = "60";
            // The commit is sent in the background, so the server count is polled below instead of
            // being read right away.
            CommonUtils.GetInstance().commitStatus(503, launcher, 3);
            Assert.True(Call.Until(() => CommitCount() == commits + 1), "no commit");
            // The stored CmiData is the launcher object serialised as passed, and the score of 60
            // set just before it survives.
            Assert.Equal(JsonConvert.SerializeObject(launcher), DBService.GetDB().GetAssignment(8004).CmiData);
            Assert.Equal("60", DBService.GetDB().GetAssignment(8004).Score);

            // The network drops: the commit fails and the assignment keeps it as not sent.
            string backend = App.BackendUrl;
            // Nothing listens on this port, so the request is refused and the commit is recorded
            // as failed.
            App.BackendUrl = Call.UnreachableBackend();
            try
            {
                CommonUtils.GetInstance().commitStatus(503, launcher, 5);
                // A failed commit is kept in the store's failed-patch list for its product until a
                // retry succeeds.
                Assert.True(Call.Until(() => DBService.GetDB().GetAllPatchCallFailedProducts().Any(a => a.ProductId == 503)), "failure not kept");
            }
            finally
            {
                App.BackendUrl = backend;
            }

            // Resends every kept failed commit in the background; the next lines poll until entry
            // 503 is cleared.
            CommonUtils.MakeFailedPatchCalls();

            Assert.True(Call.Until(() => !DBService.GetDB().GetAllPatchCallFailedProducts().Any(a => a.ProductId == 503)), "not retried");
            // Two server commits in total, the first and the retry: the one made offline never
            // reached the server and was sent only once.
            Assert.Equal(commits + 2, CommitCount());
        }

        [Fact]
        public void AScormCommitMadeOfflineIsSentWhenTheCourseOpensAgain()
        {
            _backend.SignInAndSync("asha", "t-northwind");
            ReadLaunchData(511, 8007);
            // Fetching the SCORM config first stores the SCO and instance ids that the offline
            // commit body needs.
            Call.Ok(Call.Wait(done => new ProductConfigViewModel().Execute(new ScormConfigCommand { id = 511, AssetId = DBService.GetDB().GetAssetRevisionId(511), ActionType = ActionType.CMIDATA, callbackListener = done })));
            int commits = CommitCount();
            // Lesson location "3" is the value that should reach the server's SCO data after the
            // resend. min is empty, and suspend_data carries page state.
            string cmi = "{\"cmi.core.lesson_status\":\"incomplete\",\"cmi.core.lesson_location\":\"3\",\"cmi.core.score.raw\":\"40\",\"cmi.core.score.max\":\"100\",\"cmi.core.score.min\":\"\",\"cmi.suspend_data\":\"p3\"}";

            string backend = App.BackendUrl;
            App.BackendUrl = Call.UnreachableBackend();
            try
            {
                // The callback reports ERROR while the backend is unreachable, and nothing reaches
                // the server.
                Assert.Equal(APIResponseStatus.ERROR, Call.Wait(done => new LMSService().UpdateCMIData(cmi, "511", false, done)).Status);
            }
            finally
            {
                App.BackendUrl = backend;
            }
            Assert.Contains(DBService.GetDB().GetAllPatchCallFailedProducts(), a => a.ProductId == 511);
            Assert.Equal(commits, CommitCount());

            // Reopening the course through CourseStatusSyncCommand sends the kept commit before
            // reporting success.
            var synced = Call.Wait(done => new CourseStatusSyncModel().Execute(new CourseStatusSyncCommand { id = "511", callbackListener = done }));

            Call.Ok(synced);
            Assert.DoesNotContain(DBService.GetDB().GetAllPatchCallFailedProducts(), a => a.ProductId == 511);
            lock (_backend.State.Sync)
            {
                // Exactly one more commit: the resent offline one, with no duplicate.
                Assert.Equal(commits + 1, _backend.State.Commits.Count);
                // The server keeps SCO data by instance id, 8007 here, and holds the location from
                // the offline CMI.
                Assert.Equal("3", (string)_backend.State.ScoData[8007]["cmi.core.lesson_location"]);
            }
        }

        /// <summary>The app's download progress listener.</summary>
        private static int Download(FileDownloader downloader, string url, string folder, int productId)
        {
            // Only 100 or a negative value ends the wait, and values in between are skipped.
            // Because Call.Wait uses TrySetResult, only the first such value is returned.
            return Call.Wait<int>(done =>
            {
                downloader.progressListener = (id, progress) =>
                {
                    if (progress == 100 || progress < 0)
                    {
                        done(progress);
                    }
                };
                downloader.Download(url, folder, productId);
            });
        }

        [Fact]
        public async Task DownloadingACourseUnzipsItAndPreparesItsExam()
        {
            _backend.SignInAndSync("ravi", "t-northwind");
            ReadLaunchData(501, 8021);
            // Asks for the download URL of product 501; the offline content URL is taken from its
            // contentUrl.
            var url = await CloudService.GetCloud().GetDownLoadURL("501", true);
            Assert.Equal("data", url.status);
            string offline = JsonConvert.DeserializeObject<DownloadPath>(url.data).contentUrl.Offline;
            // A unique temp folder ending in "/", because the paths below are built by appending
            // "501/…" to it.
            string folder = Path.Combine(Path.GetTempPath(), "zalnofen-jobs-" + Guid.NewGuid().ToString("N")) + "/";
            int instances;
            lock (_backend.State.Sync)
            {
                // Counted before the download, because preparing the course's exam creates a test
                // instance on the server.
                instances = _backend.State.TestInstances.Count;
            }

            int progress = Download(new FileDownloader(), offline, folder, 501);

            Assert.Equal(100, progress);
            // The archive is unpacked into a subfolder named after the product id.
            Assert.True(File.Exists(folder + "501/manifest.json"));
            Assert.True(File.Exists(folder + "501/html/welcome.html"));
            int created;
            lock (_backend.State.Sync)
            {
                Assert.Equal(instances + 1, _backend.State.TestInstances.Count);
                // The new instance is taken to be the one with the largest id.
                created = _backend.State.TestInstances.Keys.Max();
            }
            // The assignment keeps exactly one exam, and its data points at that new server
            // instance.
            var exam = Assert.Single(DBService.GetDB().GetAssignment(8021).ExamTestInstance);
            Assert.Equal(created, JsonConvert.DeserializeObject<TestInstanceExamData>(exam.ExamData).testInstance.id);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A list view that ignores everything, so the exam reader can be driven without a screen.
        /// </summary>
        private class QuestionList : IListView
        {
            public void SetView()
            {
            }

            public void SetSource(Item v)
            {
            }

            public void SetSource(com.dorvanor.reader.models.ExamTestInstance v)
            {
            }
        }

        [Fact]
        public async Task AnExamIsCreatedResumedAndSubmitted()
        {
            _backend.SignIn("asha", "t-northwind");
            // The manifest comes from the server's own data files, so the PostTest spine entry
            // matches what the server can build.
            var manifest = JsonConvert.DeserializeObject<ICFCourseManifest>(File.ReadAllText(Path.Combine(_backend.State.DataDirectory, "course", "manifest.json")));
            Spine test = manifest.SpineData.Single(s => s.Type == "PostTest");
            // The payload is built from the PostTest spine entry and the course title; the
            // returned instance id is then resumed.
            var created = await CloudService.GetCloud().GetDynamicTestInstance(ExamService.getDynamicTestPayloadObject(test, manifest.Title));
            Assert.Equal("data", created.status);
            int id = JsonConvert.DeserializeObject<TestInstanceExamData>(created.data).testInstance.id;

            var resumed = Call.Wait(done => new ResumeExamViewmodel().Execute(new ResumeExamCommand { examid = id, responseCallbackListener = done }));
            Call.Ok(resumed);
            // The web view is null; the exam reader only needs the list view here.
            var exam = new ExamReader(new VirtualReader(null, new QuestionList()));
            // The resumed instance is loaded as received, and then a copy with an answer is loaded
            // over it.
            exam.SetTestInstance(JsonConvert.DeserializeObject<TestInstanceExamData>(resumed.Data), "");
            Item first = JsonConvert.DeserializeObject<TestInstanceExamData>(resumed.Data).testInstance.items[0];
            var answered = JsonConvert.DeserializeObject<TestInstanceExamData>(resumed.Data);
            // The first question is answered with its first choice, written as a JSON array of
            // objects holding only an id, the form the reader reads.
            answered.testInstance.items[0].userAttemptDetails.userAnswer = JsonConvert.SerializeObject(new[] { new UserAttemtedAnswer { id = first.choiceInteraction.simpleChoices[0].id } });
            exam.SetTestInstance(answered, "");

            // SubmitOrUpdateExamStatus(true) builds the submit payload that BulkSubmitTestInstance
            // sends for the reader's exam id.
            var submitted = await CloudService.GetCloud().BulkSubmitTestInstance(exam.GetExamId(), true, exam.SubmitOrUpdateExamStatus(true));

            Assert.Equal("data", submitted.status);
            lock (_backend.State.Sync)
            {
                var instance = _backend.State.TestInstances[id];
                Assert.Equal("completed", (string)instance["testStatus"]);
                // One answered item: only the first question was given an answer.
                Assert.Equal(1, (int)instance["totalAnswered"]);
            }
        }

        [Fact]
        public void TheDeviceIsRegisteredForPushMessages()
        {
            _backend.SignIn("asha", "t-northwind");
            // Registration runs in the background, so the server is polled below for the device
            // record keyed by the token.
            CommonUtils.GetInstance().HandleFCMTokenDetails("fcm-token-42");

            Assert.True(Call.Until(() =>
            {
                lock (_backend.State.Sync)
                {
                    return _backend.State.DeviceInstances.ContainsKey("fcm-token-42");
                }
            }), "not registered");
            lock (_backend.State.Sync)
            {
                // The device is tied to the signed-in user's server id.
                Assert.Equal("1001", (string)_backend.State.DeviceInstances["fcm-token-42"]["userId"]);
            }
        }

        [Fact]
        public async Task AppVersionsOfThePlatform()
        {
            _backend.SignIn("asha", "t-northwind");
            var versions = await CloudService.GetCloud().FetchAppVersionDetails("android");

            Assert.Equal("data", versions.status);
            // Every returned entry's platform must match the request, compared without regard to
            // case.
            Assert.All(JObject.Parse(versions.data)["appVersions"], v => Assert.Equal("android", ((string)v["platform"]).ToLowerInvariant()));
            // Checked separately because Assert.All passes on an empty list.
            Assert.NotEmpty(JObject.Parse(versions.data)["appVersions"]);
        }
    }
}
