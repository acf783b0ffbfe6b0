using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Android.Content;
using Android.StandIn;
using lorvora.Droid.Portal.Activities;
using Xunit;
using ZalnoFen;
using ZalnoFen.offline;

namespace lorvora.Droid.Tests.Jobs
{
    /// <summary>Opening content by its type, the native ICF reader, PDF, SCORM and media, and downloads (jobs 20 to 24),
    /// driven on the device as asha of Northwind. Each test puts the assignments it touched back as the stand-in had them.</summary>
    [Collection("Device")]
    public class ContentJobsTests
    {
        readonly DeviceFixture device;

        public ContentJobsTests(DeviceFixture device)
        {
            this.device = device;
        }

        LmsServer.ServerState Server => device.Session.Server.State;

        /// <summary>Opens a product as IPCBaseFragment.OpenReader does; the screen keeps the app's errors.</summary>
        string Open(int productId, System.Type launcher = null)
        {
            device.Session.OnMain(() => Host.StartActivity(Host.TopActivity, new Intent(Host.TopActivity, launcher ?? typeof(IntermediateLauncherActivity)).PutExtra(FragmentArgumentKeys.PRODUCT_ID, productId)));
            return device.Session.Run("wait 500");
        }

        /// <summary>Runs the job, then puts the assignments back on the stand-in and the network on.</summary>
        void Keeping(int[] assignmentIds, System.Action job)
        {
            JsonObject[] kept;
            lock (Server.Sync)
            {
                kept = assignmentIds.Select(id => Server.Assignments.First(a => (int)a["id"] == id).DeepClone().AsObject()).ToArray();
            }
            try
            {
                job();
            }
            finally
            {
                device.Session.Run("network on");
                lock (Server.Sync)
                {
                    foreach (var assignment in kept)
                    {
                        int index = Server.Assignments.ToList().FindIndex(a => (int)a["id"] == (int)assignment["id"]);
                        Server.Assignments[index] = assignment;
                        Server.ScoData.Remove((int)assignment["id"]);
                    }
                }
            }
        }

        /// <summary>Job 20: a course card's Start opens the native reader on the course's first page, through the
        /// launcher and the reader data of the stand-in.</summary>
        [Fact]
        public void StartOnACourseOpensTheNativeReaderOnItsFirstPage()
        {
            Keeping(new[] { 8001 }, () =>
            {
                device.SignIn(settle: "wait 500");
                device.Run("item card_tabs_recycler 1");
                Assert.Contains("TextView CourseName \"Code Pink Essentials\"", device.Run("item assignments_recycler 0"));
                string screen = device.Run("click StatusButton");
                Assert.Contains("== activity NativeReaderAcitivity", screen);
                Assert.Contains("/content/501/html/welcome.html", screen);
                Assert.Contains("TextView next_btn_text \"Start\"", screen);
            });
        }

        /// <summary>Job 20: ContentProcessor, the older launcher that no screen starts, opens a course in the native
        /// reader from the reader data of the stand-in, for an assigned course (501) and for one the user has no
        /// assignment for (507).</summary>
        [Theory]
        [InlineData(501)]
        [InlineData(507)]
        public void TheContentProcessorOpensACourseInTheNativeReader(int productId)
        {
            Keeping(new[] { 8001 }, () =>
            {
                device.SignIn(settle: "wait 500");
                string screen = Open(productId, typeof(lorvora.Droid.Activities.ContentProcessor));
                Assert.Contains("== activity NativeReaderAcitivity", screen);
                Assert.Contains("/content/" + productId + "/html/welcome.html", screen);
            });
        }

        /// <summary>The launcher routes by the product's type: SCORM to its player, video to the media player with the
        /// URL the stand-in gives, a type it cannot open to its own error.</summary>
        [Theory]
        [InlineData(511, "== activity ScormActivity", "/content/511/html/welcome.html")]
        [InlineData(512, "== activity MediaPlayerActivity", "/files/512/video.mp4")]
        [InlineData(510, "== activity IntermediateLauncherActivity", "message=\"Unable to get the product information.\"")]
        public void TheLauncherRoutesByProductType(int productId, string activity, string shown)
        {
            Keeping(new[] { 8007 }, () =>
            {
                device.SignIn(settle: "wait 500");
                string screen = Open(productId);
                Assert.Contains(activity, screen);
                Assert.Contains(shown, screen);
            });
        }

        /// <summary>A launch whose reader data cannot be had offers the support chat; its OK opens the chat.</summary>
        [Fact]
        public void ALaunchErrorOffersTheSupportChat()
        {
            Keeping(new int[0], () =>
            {
                device.SignIn(settle: "wait 500");
                device.Run("network off");
                Assert.Contains("message=\"Chat with us\"", Open(503));
                device.Run("network on");
                Assert.DoesNotContain("message=\"Chat with us\"", device.Run("button positive"));
            });
        }

        /// <summary>Job 21: pages forward and back, the table of contents, a locked question, the exam answered,
        /// submitted and reviewed with each question's answer and feedback; the progress and the submitted test reach
        /// the stand-in.</summary>
        [Theory]
        [InlineData(new[] { 1, 2, 1, 3 }, "4/4", "Congratulations, you passed")]
        [InlineData(new[] { 1, 1, 1, 1 }, "2/4", "You did not pass")]
        public void TheNativeReaderPagesTheCourseAndScoresItsExam(int[] answers, string score, string title)
        {
            Keeping(new[] { 8003 }, () =>
            {
                device.SignIn(settle: "wait 500");
                int submitted = Submitted();
                Assert.Contains("/content/505/html/welcome.html", Open(505));
                device.Run("click next_section");
                Assert.Contains("ProgressBar section_progress_bar 60%", device.Run("click next_section"));
                Assert.Contains("ProgressBar section_progress_bar 40%", device.Run("click previous_section"));
                Assert.Contains("TextView content \"Post Test\"", device.Run("click toc_section"));
                device.Run("item recycler_view 3");
                Assert.Contains("TextView question_no \"Question 1 of 4\"", device.Run("click next_section"));
                Assert.Contains("message=\"Unable to open the next page.\"", device.Run("click next_section"));
                device.Run("button positive");
                for (int i = 0; i < answers.Length; i++)
                {
                    device.Run("item quiz_recycler_view " + answers[i]);
                    device.Run("click next_section");
                }
                Assert.Contains("TextView score \"" + score + "\"", device.Run("click submitTest"));
                Assert.Contains("TextView score_title \"" + title + "\"", device.Session.Screen());
                string review = device.Run("click ScoreReviewButton");
                Assert.Contains("TextView scoredMark \"" + score.Replace("/", " / ") + "\"", review);
                Assert.Contains("TextView correct_answer \"Answer : Rescue\"", review);
                Assert.Contains("TextView answer_des \"RACE: Rescue anyone in danger, Alarm, Contain the fire, Extinguish or evacuate.\"", review);
                Assert.Equal(submitted + 1, Submitted());
            });
        }

        int Submitted()
        {
            lock (Server.Sync)
            {
                return Server.TestInstances.Values.Count(t => (string)t["testStatus"] == "completed");
            }
        }

        /// <summary>A progress commit that fails while the network is off is kept and sent when it comes back.</summary>
        [Fact]
        public void AProgressCommitMadeOfflineIsSentWhenTheNetworkReturns()
        {
            Keeping(new[] { 8003 }, () =>
            {
                device.SignIn(settle: "wait 500");
                Open(505);
                int commits = Server.Commits.Count;
                device.Run("network off");
                Assert.Contains("ProgressBar section_progress_bar 40%", device.Run("click next_section"));
                Assert.Equal(commits, Server.Commits.Count);
                device.Run("network on");
                device.Run("wait 1000");
                lock (Server.Sync)
                {
                    Assert.Equal(commits + 1, Server.Commits.Count);
                    Assert.Equal("40", (string)Server.Assignments.First(a => (int)a["id"] == 8003)["readPercentage"]);
                }
                // With the token expired, the commit is sent again once it is renewed.
                device.Run("lms expire");
                device.Run("click next_section");
                device.Run("wait 1000");
                lock (Server.Sync)
                {
                    Assert.Equal(commits + 2, Server.Commits.Count);
                }
            });
        }

        /// <summary>Job 22: an e-book card opens the PDF viewer, whose PDFNet licence check refuses: its error dialog shows.</summary>
        [Fact]
        public void AnEbookOpensThePdfViewerWhoseLicenceIsRefused()
        {
            Keeping(new int[0], () =>
            {
                device.SignIn(settle: "wait 500");
                device.Run("click explore");
                string screen = device.Session.Run("click cardview_second");
                Assert.Contains("== activity PdfViewerActivity", screen);
                Assert.Contains("Unable to open the PDF file.", screen);
                Assert.DoesNotContain("PDFNetException", screen);
            });
        }

        /// <summary>Job 23: a SCORM course's Start plays it in the SCORM player from the stand-in's content.</summary>
        [Fact]
        public void StartOnAScormCourseOpensTheScormPlayer()
        {
            Keeping(new[] { 8007 }, () =>
            {
                device.SignIn(settle: "wait 500");
                device.Run("item assignments_recycler 1");
                string screen = device.Run("click StatusButton");
                Assert.Contains("== activity ScormActivity", screen);
                Assert.Contains("CustomWebview scorm_webview url=" + Server.BaseUrl + "/content/511/html/welcome.html", screen);
            });
        }

        /// <summary>Job 24: a course opened online and then downloaded from its details, an ICF course and a SCORM one,
        /// downloads without asking for its exams again, opens from the unpacked package, is listed in the Downloads tab,
        /// opens offline there, and is deleted there.</summary>
        [Theory]
        [InlineData(1, 0, 8001, "Code Pink Essentials", "501/", "manifest.json")]
        [InlineData(0, 1, 8007, "Patient Handover", "511/", "imsmanifest.xml")]
        public void ADownloadedCourseIsListedOpensOfflineAndIsDeleted(int status, int card, int assignment, string title, string folder, string manifest)
        {
            Keeping(new[] { assignment }, () =>
            {
                device.SignIn(settle: "wait 500");
                device.Run("item card_tabs_recycler " + status);
                device.Run("item assignments_recycler " + card);
                device.Run("click StatusButton");
                device.Run("click close_button");
                int instances = Server.TestInstances.Count;
                device.Run("click downloadStartLayout");
                Assert.Contains("== notification \"" + title + "\" \"Download complete: Course.\"", device.Run("wait 1500"));
                Assert.Equal(instances, Server.TestInstances.Count);
                string package = Utils.StoragePath(Host.Application) + folder;
                Assert.True(File.Exists(package + manifest));
                Assert.Contains("CustomWebview scorm_webview url=file://" + package + "html/welcome.html", device.Run("click StatusButton"));
                device.Run("click close_button");
                device.Run("back");
                Assert.Contains("TextView v2_tvTitle \"" + title + "\"", device.Run("click downloads"));
                device.Run("network off");
                Assert.Contains("CustomWebview scorm_webview url=file://" + package + "html/welcome.html", device.Run("click v2_btnRead"));
                device.Run("back");
                Assert.Contains("message=\"Do you want to delete this download?\"", device.Run("click cancelLayout"));
                Assert.Contains("TextView downloads_empty_text \"No course in download.\"", device.Run("button positive"));
                Assert.False(Directory.Exists(package));
            });
        }

        /// <summary>Job 24 on a running download (the stand-in holds the package half sent): the details screen shows
        /// its progress; Pause stops it and offers the download again, which starts it afresh; a lost network pauses
        /// it and its return resumes it (ConnectivityChangeReceiver); Cancel stops it, and nothing is unpacked when
        /// the package comes.</summary>
        [Fact]
        public void ARunningDownloadIsPausedResumedOnReconnectAndCancelled()
        {
            Keeping(new[] { 8007 }, () =>
            {
                try
                {
                    device.SignIn(settle: "wait 500");
                    device.Run("item assignments_recycler 1");
                    Server.HoldPackages = true;
                    Assert.Matches("TextView textProgress \"(4\\d|50)%\"", device.Run("click downloadStartLayout"));
                    Assert.Contains("LinearLayout downloadStartLayout", device.Run("click btn_download_pause"));
                    Assert.Contains("LinearLayout downloadPauseResumeLayout", device.Run("click downloadStartLayout"));
                    Assert.Contains("LinearLayout downloadStartLayout", device.Run("network off"));
                    Assert.Contains("LinearLayout downloadPauseResumeLayout", device.Run("network on"));
                    Assert.Contains("LinearLayout downloadStartLayout", device.Run("click btn_download_cancel"));
                    Server.HoldPackages = false;
                    device.Run("wait 500");
                    Assert.False(Directory.Exists(Utils.StoragePath(Host.Application) + "511/"));
                }
                finally
                {
                    Server.HoldPackages = false;
                    device.Session.OnMain(() => CommonUtils.GetInstance().DeleteContent(Utils.StoragePath(Host.Application), DBService.GetDB().GetProduct(511)));
                }
            });
        }
    }
}
