/*
 * Drives a course reader. It parses a launch JSON that holds reader settings and CMI tracking
 * data, loads a course manifest, flattens its nested spine into one ordered list, and shows each
 * entry either as an HTML page in a VirtualReader or as a test through an ExamReader. Navigation
 * methods move through that list, or through questions while a test is open. Each page load
 * records read progress and builds a commit payload, which is stored in the local database and
 * patched to the cloud in a background task. After the manifest loads, recorded test instances are
 * fetched one after another, test pages without one get a newly created instance, and HTML pages
 * are prefetched one by one into a cache. A host calls a constructor, then SetView, then Launch,
 * and gets results through the events.
 */
using ZalnoFen.com.dorvanor.components;
using ZalnoFen.com.dorvanor.models;
using ZalnoFen.com.dorvanor.reader.models;
using ZalnoFen.com.dorvanor.reader.patformComponents;
using ZalnoFen.com.dorvanor.services;
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using ZalnoFen.offline;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using static ZalnoFen.com.dorvanor.components.VirtualReader;

namespace ZalnoFen.com.dorvanor.reader
{
    public class ICFReader
    {
        /// <summary>
        /// Manifest JSON in the shape SetManifestData expects. LoadManifest overwrites it in both
        /// of its branches before SetManifestData reads it.
        /// </summary>
        private string sampleManifest = "{\r\n    \"Title\": \"Code Pink\",\r\n    \"STEPBYCOURSE\": false,\r\n    \"theme\": \"default\",\r\n    \"JS\": [\r\n        \r\n    ],\r\n    \"CSS\": [\r\n        \"bootstrap\"\r\n    ],\r\n    \"FONTS\": [\r\n        \"Fira_Sans\",\r\n        \"Roboto\"\r\n    ],\r\n    \"spineData\": [\r\n        {\r\n            \"type\": \"HTML\",\r\n            \"source\": \"welcome.html\",\r\n            \"title\": \"Welcome\",\r\n            \"id\": \"1539354343236\",\r\n            \"children\": [\r\n                {\r\n                    \"type\": \"HTML\",\r\n                    \"source\": \"Learning_Objectives.html\",\r\n                    \"title\": \"Learning Objectives\",\r\n                    \"id\": \"1539354388721\"\r\n                },\r\n\t\t\t\t{\r\n            \"type\": \"PreTest\",\r\n            \"source\": \"noSource\",\r\n            \"title\": \"Pre Test\",\r\n            \"reorderByQuestion\": false,\r\n            \"MetadataName\": \"INDUCTION\",\r\n            \"MetadataValue\": \"INDUCTION_Code_Pink\",\r\n            \"numberOfQuestions\": \"15\",\r\n            \"id\": \"1539354429225\"\r\n\t\t\t\t},\t\t\t\t\r\n                {\r\n                    \"type\": \"HTML\",\r\n                    \"source\": \"What_is_Child_Abduction.html\",\r\n                    \"title\": \"What is Child Abduction?\",\r\n                    \"id\": \"1539354508889\"\r\n                },\r\n                {\r\n                    \"type\": \"HTML\",\r\n                    \"source\": \"Emergency_Code_Code_Pink.html\",\r\n                    \"title\": \"Emergency Code – Code Pink\",\r\n                    \"id\": \"1539354529329\"\r\n                }\r\n            ]\r\n        }, \r\n        {\r\n            \"type\": \"HTML\",\r\n            \"source\": \"activity-owners.html\",\r\n            \"title\": \"Activity Owners\",\r\n            \"id\": \"1539354529329\"\r\n        },       \r\n        {\r\n            \"type\": \"HTML\",\r\n            \"source\": \"\",\r\n            \"title\": \"Organisation Preparedness\",\r\n            \"id\": \"1539354544001\",\r\n            \"children\": [\r\n                {\r\n                    \"type\": \"HTML\",\r\n                    \"source\": \"Response_procedure.html\",\r\n                    \"title\": \"Response procedure\",\r\n                    \"id\": \"1539354558392\"\r\n                },\r\n                {\r\n                    \"type\": \"HTML\",\r\n                    \"source\": \"Communication.html\",\r\n                    \"title\": \"Communication\",\r\n                    \"id\": \"1539354571217\"\r\n                },\r\n                {\r\n                    \"type\": \"HTML\",\r\n                    \"source\": \"Specific_Requirement.html\",\r\n                    \"title\": \"Specific Requirements\",\r\n                    \"id\": \"1539354585809\"\r\n                },\r\n                {\r\n                    \"type\": \"HTML\",\r\n                    \"source\": \"Training_and_Awareness.html\",\r\n                    \"title\": \"Training and Awareness\",\r\n                    \"id\": \"1539354597360\"\r\n                }\r\n            ]\r\n        },\r\n        {\r\n            \"type\": \"HTML\",\r\n            \"source\": \"Mock_drill.html\",\r\n            \"title\": \"Mock Drill\",\r\n            \"id\": \"1539354618232\"\r\n        },\r\n        {\r\n            \"type\": \"HTML\",\r\n            \"source\": \"Steps_in_Mock_drill.html\",\r\n            \"title\": \"Steps in Mock drill\",\r\n            \"id\": \"1539354633344\"\r\n        },\r\n\t\t\r\n\t\t{\r\n            \"type\": \"HTML\",\r\n            \"source\": \"Scenario.html\",\r\n            \"title\": \"Scenario\",\r\n            \"id\": \"1539354644466\"\r\n        },\r\n\t\t\r\n\t\t{\r\n            \"type\": \"HTML\",\r\n            \"source\": \"summary.html\",\r\n            \"title\": \"Summary\",\r\n            \"id\": \"1539354643573\"\r\n        },\r\n        {\r\n            \"type\": \"PostTest\",\r\n            \"source\": \"noSource\",\r\n            \"title\": \"Post Test\",\r\n            \"reorderByQuestion\": true,\r\n            \"MetadataName\": \"INDUCTION\",\r\n            \"MetadataValue\": \"INDUCTION_Code_Pink\",\r\n            \"numberOfQuestions\": \"15\",\r\n\t\t\t\"parent\": \"1539354429225\",\r\n            \"id\": \"1539354644320\"\r\n        }\r\n    ]\r\n}";

        /// <summary>
        /// Template for the commit payload, with every number zero and an empty status.
        /// CreateOrUpdateCommitData deserializes it once and fills in the real values.
        /// </summary>
        private string statusPayloadSampleData = "{\"productStatus\":{\"assignmentId\":0,\"attempt\":0,\"product\":{\"id\":0,\"readPercentage\":0,\"lastReadPage\":0,\"minScore\":\"0\",\"rawScore\":0,\"maxScore\":0,\"status\":\"\"},\"sco\":{\"id\":0,\"instanceId\":0,\"duration\":0}}}";

        /// <summary>
        /// Each event starts with an empty handler, so raising it with no subscribers does not
        /// throw.
        /// </summary>
        public event EventHandler OnTocLoaded = delegate { };
        public event EventHandler<PageChangeArg> OnPageChange = delegate { };
        public event EventHandler<ExamStatusData> ExamSubmitted = delegate { };
        public event EventHandler ShowPreTestScore = delegate { };
        public event EventHandler ExamLoaded = delegate { };
        public event EventHandler<QuestionChangeArg> QuestionChange = delegate { };
        public event EventHandler<String> ExamSubmitError = delegate { };
        public event EventHandler<String> APIError = delegate { };

        private ICFCourseManifest courseManifest;
        private LauncherData launcherData;
        private VirtualReader platformWebview;
        /// <summary>
        /// Flattened manifest entries in reading order. The navigation indexes iteamIndex and
        /// PrefetchIndex both point into this list.
        /// </summary>
        private List<Spine> spinelist;
        /// <summary>
        /// Zero-based index of the current entry in spinelist. It is also stored as CurrentPage in
        /// the commit data, so a later launch resumes there.
        /// </summary>
        private int iteamIndex;
        /// <summary>
        /// Set only while a test entry is shown with its instance loaded. While it is set, next and
        /// previous go to the test's questions instead of moving between entries.
        /// </summary>
        private ExamReader examReader;
        /// <summary>
        /// Raw test instance JSON keyed by the NavigationId of the test entry, for example "0/1"
        /// for the pre test in the sample manifest.
        /// </summary>
        IDictionary<String, String> ExamList = new Dictionary<String, String>();
        /// <summary>
        /// Folder that HTML sources are loaded from; it ends in "html/".
        /// </summary>
        private String ContentPath = "";
        /// <summary>
        /// Root from which the manifest is fetched. For local paths, PrefetchHtmlPages reads HTML
        /// from BasePath + "/html/".
        /// </summary>
        private String BasePath = "";
        private Spine spineIteam;
        /// <summary>
        /// Created on the first commit and reused, so later commits only refresh the fields that
        /// change.
        /// </summary>
        private LmsCommitPayLoad commitPayLoad;
        /// <summary>
        /// TickCount in milliseconds at the time Launch was called. Each commit reports the time
        /// since then as the duration.
        /// </summary>
        private int startTick;
        /// <summary>
        /// HTML text keyed by the entry Source. PrefetchHtmlPages fills it and LoadPage reads it.
        /// </summary>
        IDictionary<String, String> PrefetchArray = new Dictionary<String, String>();
        /// <summary>
        /// Next spinelist index to prefetch; -1 turns prefetching off. Only the first constructor
        /// sets it to 0.
        /// </summary>
        private int PrefetchIndex = -1;
        /// <summary>
        /// Test instance last loaded, or last returned after submission.
        /// NotifyTestLoadedEventWithScore reads its totals.
        /// </summary>
        private TestInstanceExamData testdata;
        public int TotalCount { get; set; }
        /// <summary>
        /// Navigation ids of test entries that still need an instance. ResumeExam removes the ones
        /// it resumes, and CreateAndDownloadExam takes the rest from the front.
        /// </summary>
        private List<String> ExamPageIDList;
        /// <summary>
        /// Position in CurrentData.Exams reached by ResumeExam. It is never reset, so a second pass
        /// starts where the first one ended.
        /// </summary>
        private int ResumeExamCount = 0;
        private JsonSerializerSettings settingsJson;
        /// <summary>
        /// Set once any test entry exists. Courses without tests complete by reading rather than by
        /// a post test.
        /// </summary>
        private Boolean HasExam = false;
        /// <summary>
        /// One PageChangeArg that is reused and changed for every OnPageChange event.
        /// </summary>
        private PageChangeArg pageChange;
        /// <summary>
        /// In review, no commit, submission or exam database write is made, and IsLoack returns
        /// false.
        /// </summary>
        private Boolean IsReview = false;
        private HttpClient client;

        /// <summary>
        /// Sets up a reader whose content comes from the launch data's assetUrl. For example, an
        /// assetUrl of "A" gives the content path "A/html/" and the manifest at "A/manifest.json".
        /// </summary>
        public ICFReader(String launchObj, Boolean isReview = false)
        {
            // Nulls are skipped and unknown JSON members are ignored, so partial launch or test
            // JSON still deserializes.
            settingsJson = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
            this.IsReview = isReview;
            pageChange = new PageChangeArg();
            PrefetchIndex = 0;
            // Parsing must come first, because both paths below are built from launcherData.
            ParseLauncherData(launchObj);
            ContentPath = launcherData.ReaderConfig.assetUrl + "/html/";
            BasePath = launcherData.ReaderConfig.assetUrl;
        }

        /// <summary>
        /// Sets up a reader for content kept on the device. HTML is loaded from contentUrl with
        /// only "html/" appended, so contentUrl is expected to end with a separator. BasePath is
        /// the storage folder named by the product id. With this constructor IsReview stays false
        /// and prefetching stays off.
        /// </summary>
        public ICFReader(String launchObj, String contentUrl)
        {
            settingsJson = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
            pageChange = new PageChangeArg();
            ParseLauncherData(launchObj);
            ContentPath = contentUrl + "html/";
            BasePath = CommonUtils.GetInstance().GetStoragePath() + launcherData.ReaderConfig.productId.ToString();
        }

        /// <summary>
        /// Starts the reading-time clock and begins loading the manifest. The load is asynchronous,
        /// so the table of contents arrives later through OnTocLoaded. Passing sampleData uses that
        /// JSON as the manifest instead of downloading it.
        /// </summary>
        public void Launch(String sampleData = null)
        {
            startTick = (Environment.TickCount);
            LoadManifest(sampleData);
        }
        /// <summary>
        /// Must be called before the manifest finishes loading, because LoadPage calls the view
        /// without checking it for null.
        /// </summary>
        public void SetView(IWebView webView, IListView list, String cssPath = null)
        {
            platformWebview = new VirtualReader(webView, list, cssPath);
        }

        /// <summary>
        /// Course title taken from the manifest. It is also sent in the payload when a test
        /// instance is created.
        /// </summary>
        public String Title { get; set; }
        /// <summary>
        /// Inside an open test, moves to the next question until the exam reader reports exit;
        /// otherwise moves to the next entry. An entry that is not a test and has no source is a
        /// heading, and one such entry is stepped past.
        /// </summary>
        public void NextPage()
        {
            if (spinelist == null || spinelist.Count == 0) { return; }
            if (examReader == null || examReader.IsExit())
            {
                examReader = null;
                // At the last entry nothing is loaded, and the exam reader has already been
                // dropped.
                if (iteamIndex == spinelist.Count - 1) { return; }
                iteamIndex += 1;
                if (!IsTest(spinelist[iteamIndex].Type) && String.IsNullOrEmpty(spinelist[iteamIndex].Source))
                {
                    iteamIndex += 1;
                }
                LoadPage();
            }
            else
            {
                // Question moves stay inside the test; no page is loaded and nothing is committed.
                examReader.NextQuestion();
            }

        }

        /// <summary>
        /// Mirror of NextPage. Inside a test it moves back one question until the first question,
        /// then leaves the test for the previous entry.
        /// </summary>
        public void PreviousPage()
        {
            if (spinelist == null || spinelist.Count == 0) { return; }
            if (examReader == null || examReader.isFirst())
            {
                examReader = null;
                // Already at the first entry, so nothing is loaded.
                if (iteamIndex == 0) { return; }
                iteamIndex -= 1;
                if (!IsTest(spinelist[iteamIndex].Type) && String.IsNullOrEmpty(spinelist[iteamIndex].Source))
                {
                    // A heading first in the list has no page before it, so the page after it is
                    // shown again, as GotoPage(0) does.
                    iteamIndex = iteamIndex == 0 ? 1 : iteamIndex - 1;
                }
                LoadPage();
            }
            else
            {
                examReader.PrevQuestion();
            }
        }
        public void SetReview()
        {
            // Passes review to the open test only; the reader's own IsReview flag is unchanged.
            if (examReader != null)
                examReader.SetReview();
        }

        /// <summary>
        /// Loads the entry at index. Moving to a different index drops the exam reader so that
        /// LoadPage creates a new one; staying on the same index keeps it. If the entry at index is
        /// a heading, the entry after it is shown instead.
        /// </summary>
        public void GotoPage(int index)
        {
            if (spinelist == null || spinelist.Count == 0) { return; }
            if (index != iteamIndex && examReader != null)
            {
                examReader = null;
            }
            if (!IsTest(spinelist[index].Type) && String.IsNullOrEmpty(spinelist[index].Source))
            {
                index++;
            }
            iteamIndex = index;
            LoadPage();
        }

        /// <summary>
        /// Only moves the index to the entry with that NavigationId, or to -1 when none matches.
        /// Nothing is loaded or committed.
        /// </summary>
        public void GotoPage(String id)
        {
            iteamIndex = spinelist.FindIndex(x => x.NavigationId == id);
        }

        /// <summary>
        /// Returns the flattened list itself, so the caller sees later changes to IsRead and
        /// IsReadTest. It is null until the manifest has loaded.
        /// </summary>
        public List<Spine> GetToc()
        {
            return spinelist;
        }

        /// <summary>
        /// Stores or replaces the test instance JSON for a test entry id. When that instance is
        /// completed, IsReadTest is set on the top-level manifest entry named by the first part of
        /// the id, so "0/1" marks entry 0. With isDBUpdate the JSON is also saved to the database,
        /// except in review.
        /// </summary>
        public void SetExam(String id, String examdata, Boolean isDBUpdate = false)
        {
            if (!ExamList.ContainsKey(id))
            {
                ExamList.Add(id, examdata);
            }
            else
            {
                ExamList[id] = examdata;
            }
            // The JSON is parsed here only to read testStatus; "completed" counts in any letter
            // case.
            if (JsonConvert.DeserializeObject<TestInstanceExamData>(ExamList[id], settingsJson).testInstance.testStatus.Equals("completed", StringComparison.InvariantCultureIgnoreCase) && courseManifest!=null)
            {
                string tempStr = id;
                if (id.Contains("/"))
                {
                    tempStr = id.Split('/')[0];
                }
                courseManifest.SpineData[int.Parse(tempStr)].IsReadTest = true;
            }
            if (isDBUpdate && !this.IsReview)
            {
                DBService.GetDB().AddorUpdateExamTestInstance(launcherData.ReaderConfig.productId, id, examdata);
            }
        }

        /// <summary>
        /// Marks the lesson COMPLETE and commits when pageId names a post test; any other id
        /// changes nothing.
        /// </summary>
        public void SetScore(String pageId, int score)
        {
            Spine spine = spinelist.Find(x => x.NavigationId == pageId); ;
            if (spine != null && spine.Type.Equals("PostTest", StringComparison.InvariantCultureIgnoreCase))
            {
                launcherData.ReaderConfig.cmiData.CMICORELESSON_STATUS = "COMPLETE";
                CreateOrUpdateCommitData();
            }
        }
        /// <summary>
        /// True when not in review and the open test reports itself locked. With no open test it is
        /// false.
        /// </summary>
        public Boolean IsLoack()
        {
            if (!this.IsReview && examReader != null && examReader.IsLoack())
            {
                return true;
            }
            return false;
        }

        public Boolean IsExit()
        {
            if (examReader != null && examReader.IsExit())
            {
                return true;
            }
            return false;
        }

        public Boolean IsReviewMode()
        {
            return IsReview;
        }

        public void ResetExam()
        {
            if (examReader != null)
            {
                examReader.ResetExam();
            }
        }

        /// <summary>
        /// Checks the current entry, so spinelist must already be loaded.
        /// </summary>
        public Boolean IsPostTest()
        {
            if (spinelist[iteamIndex].Type.Equals("posttest", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Saves the open test's current answers under the current entry's id, in memory and,
        /// outside review, in the database.
        /// </summary>
        public void UpdateExamData()
        {
            if (examReader != null)
            {
                SetExam(spinelist[iteamIndex].NavigationId, examReader.GetTestData(), true);
            }
        }

        /// <summary>
        /// Returns false only when exactly one page is recorded as read, which is the state after
        /// the first page load of a new attempt. No recorded page at all also counts as started.
        /// </summary>
        public Boolean IsStarted()
        {
            if (launcherData.ReaderConfig.cmiData.CurrentData.CompletedPages.Count == 1)
            {
                return false;
            }
            return true;
        }

        public int GetCurrentPageIndex()
        {
            return iteamIndex;
        }

        #region private Members

        /// <summary>
        /// Shows the entry at iteamIndex, records it as read, raises OnPageChange and commits.
        /// Nothing happens once the index has reached TotalCount.
        /// </summary>
        private void LoadPage()
        {
            if (iteamIndex >= TotalCount) { return; }
            platformWebview.SetCurrentViewType("web"); //web

            spineIteam = spinelist[iteamIndex];
            if (!IsTest(spineIteam.Type))
            {
                pageChange.type = "web";
                if (platformWebview != null)
                {
                    examReader = null;
                    // A prefetched page is passed as text together with ContentPath; otherwise the
                    // view is given the full URL.
                    if (PrefetchArray.ContainsKey(spineIteam.Source))
                    {
                        platformWebview.SetContent(PrefetchArray[spineIteam.Source], ContentPath);
                    }
                    else
                    {
                        platformWebview.SetContent(ContentPath + spineIteam.Source);
                    }
                    platformWebview.SetCurrentViewType("web");
                }
                // Opening an HTML page marks it read and also sets IsReadTest.
                spineIteam.IsRead = true;
                spineIteam.IsReadTest = true;
            }
            else
            {
                pageChange.type = "exam";
                // The exam reader is kept when the same test is reloaded, so its QuestionChange
                // handler is attached once per reader.
                if (examReader == null)
                {
                    examReader = new ExamReader(platformWebview);
                    examReader.QuestionChange += (object sender, QuestionChangeArg e) =>
                    {
                        QuestionChange(this, e);
                    };
                }
                platformWebview.SetCurrentViewType("exam"); //exam
                // Without downloaded instance JSON the test cannot be shown yet. The exam reader
                // is dropped, and navigation moves between entries as it does for a page.
                if (ExamList.ContainsKey(spineIteam.NavigationId))
                {
                    LoadExam(ExamList[spineIteam.NavigationId]);
                    // Raised after the instance has been handed to the exam reader.
                    ExamLoaded(this, null);
                }
                else
                {
                    examReader = null;
                }
            }

            AddOrUpdatePageReadStatus();
            // current is 1-based: index 0 is reported as page 1 of TotalCount.
            pageChange.current = (iteamIndex + 1);
            pageChange.Total = TotalCount;
            OnPageChange(this, pageChange);
            CreateOrUpdateCommitData();
        }

        /// <summary>
        /// Case-insensitive: "PreTest", "pretest" and "POSTTEST" all count as tests, and any other
        /// type is a page.
        /// </summary>
        public Boolean IsTest(String type)
        {
            return (type.Equals("posttest", StringComparison.InvariantCultureIgnoreCase) || type.Equals("pretest", StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Reports on the entry last loaded by LoadPage, not on iteamIndex.
        /// </summary>
        public Boolean Isexam()
        {
            if (spineIteam != null)
            {
                if (!IsTest(spineIteam.Type))
                {
                    return false;
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Zero-based, so the first entry gives 0 and the last of 12 entries gives 11/12, about
        /// 0.92.
        /// </summary>
        public float CurrentPageProgress()
        {
            return ((float)iteamIndex / (float)spinelist.Count);
        }

        /// <summary>
        /// Submits the open test, then fetches the graded instance back and shows it. A post test
        /// puts the lesson in review with status COMPLETED and a raw score equal to the percent
        /// correct; passing needs that score to reach the mastery score. A failed submit raises
        /// ExamSubmitError, while a failed fetch after a successful submit raises nothing. Returns
        /// at once in review or when no test is open.
        /// </summary>
        public async void SubmitExam()
        {
            if (this.IsReview)
            {
                return;
            }
            if (examReader != null)
            {
                String examType = "PreTest";
                String data = examReader.SubmitOrUpdateExamStatus(true);
                // The method is async void, so callers cannot wait for it; they see the outcome
                // only through the events.
                Response response = await CloudService.GetCloud().BulkSubmitTestInstance(examReader.GetExamId(), true, data);
                Boolean IsPass = false;
                if (response.status != "error" && response.status != "internalError")
                {
                    Response response1 = await CloudService.GetCloud().GetResumeExamAsync(examReader.GetExamId());
                    if (response1.status != "error" && response1.status != "internalError")
                    {
                        // The response holds the graded instance, and its totals give the score
                        // below.
                        testdata = JsonConvert.DeserializeObject<TestInstanceExamData>(response1.data, settingsJson);
                        // Sorted with ItemSequenceComparer as in LoadExam, so the question order matches.
                        testdata.testInstance.items.Sort(new ItemSequenceComparer());

                        if (spinelist[iteamIndex].Type.Equals("posttest", StringComparison.InvariantCultureIgnoreCase))
                        {
                            launcherData.ReaderConfig.cmiData.CMICORELESSON_MODE = "review";
                            launcherData.ReaderConfig.cmiData.CMICORESCORERAW = ExamPer(
                                testdata.testInstance.totalQuestions,
                            testdata.testInstance.totalCorrect
                            ).ToString();
                            launcherData.ReaderConfig.cmiData.CMICORELESSON_STATUS = "COMPLETED";
                            examType = "PostTest";
                            // Example: 11 of 15 correct gives a raw score of "73", which passes
                            // against the default mastery score of "70".
                            float score = float.Parse(launcherData.ReaderConfig.cmiData.CMICORESCORERAW == null ? "0" : launcherData.ReaderConfig.cmiData.CMICORESCORERAW, CultureInfo.InvariantCulture.NumberFormat);
                            float masteryScore = float.Parse(launcherData.ReaderConfig.cmiData.CMISTUDENT_DATAMASTERY_SCORE, CultureInfo.InvariantCulture.NumberFormat);
                            if (score >= masteryScore)
                            {
                                IsPass = true;
                            }
                            else
                            {
                                IsPass = false;
                            }
                            testdata.testInstance.isPass = IsPass;
                            examReader.SetTestInstance(testdata, "review", false);
                        }
                        else
                        {
                            examReader.SetTestInstance(testdata, "", true);
                        }
                        // Besides the test itself, the entry after it also gets IsReadTest, unless
                        // the test is the last entry.
                        spinelist[iteamIndex].IsRead = true;
                        spinelist[iteamIndex].IsReadTest = true;
                        if (spinelist.Count != iteamIndex + 1)
                        {
                            spinelist[iteamIndex + 1].IsReadTest = true;
                        }
                        AddOrUpdatePageReadStatus();
                        Exam exam = new Exam();
                        exam.PageID = "";
                        exam.ExamId = examReader.GetExamId();
                        exam.Type = examType;
                        exam.Result = ExamPer(
                                testdata.testInstance.totalQuestions,
                            testdata.testInstance.totalCorrect
                            ).ToString();
                        // Results go to cmiData.Exam, which is separate from CurrentData.Exams,
                        // the list that maps pages to exam ids.
                        if (launcherData.ReaderConfig.cmiData.Exam == null)
                        {
                            launcherData.ReaderConfig.cmiData.Exam = new List<Exam>();
                        }
                        launcherData.ReaderConfig.cmiData.Exam.Add(exam);
                        // Committed before IsReview is set below; once it is set,
                        // CreateOrUpdateCommitData returns at once.
                        CreateOrUpdateCommitData();
                        if (String.Equals(launcherData.ReaderConfig.cmiData.CMICORELESSON_MODE, "review"))
                        {
                            IsReview = true;
                        }
                        // For a post test IsReview is now true, so this stores the instance in
                        // memory and skips the database write.
                        SetExam(spinelist[iteamIndex].NavigationId, response1.data, true);
                        NotifyTestLoadedEventWithScore(examType, IsPass);
                        // Raised with the last pageChange values so that listeners refresh after
                        // the result.
                        OnPageChange(this, pageChange);
                    }
                }
                else
                {
                    if (ExamSubmitError != null)
                    {
                        ExamSubmitError(this, response.data);
                    }
                }
            }
        }

        /// <summary>
        /// Percent correct rounded to a whole number: 2 of 3 gives 66.67, which rounds to 67.
        /// Halves round to the even number, so 1 of 8, which is 12.5, gives 12.
        /// </summary>
        private double ExamPer(int totalNumber, int correctQuestion)
        {
            return Math.Round((((float)correctQuestion / (float)totalNumber) * 100));
        }

        /// <summary>
        /// Finds the exam id recorded for a test entry in CurrentData.Exams, or -1 when none is
        /// recorded.
        /// </summary>
        private int GetExamIDBasedOnPageID(String pageId)
        {
            if (launcherData.ReaderConfig.cmiData.CurrentData != null && launcherData.ReaderConfig.cmiData.CurrentData.Exams.Count > 0)
            {
                Exam exam = launcherData.ReaderConfig.cmiData.CurrentData.Exams.Find(x => x.PageID == pageId);
                if (exam != null)
                {
                    return exam.ExamId;
                }
            }
            return -1;
        }

        /// <summary>
        /// Flattens the manifest spine depth-first, parents before their children, down to three
        /// levels; deeper entries are left out. NavigationId is the path of zero-based positions:
        /// in the sample manifest Welcome is "0", its children are "0/0" to "0/3", and Activity
        /// Owners is "1". Read flags come from CompletedPages, and test entries get their exam id
        /// and completion state from recorded data.
        /// </summary>
        private void CreateFlatonList()
        {
            if (courseManifest != null && courseManifest.SpineData != null && courseManifest.SpineData.Count > 0)
            {
                // SetDefaultCurrentData has already set CurrentData during parsing, so the empty
                // list here is only a fallback.
                var completedList = launcherData.ReaderConfig.cmiData.CurrentData != null ?
                    launcherData.ReaderConfig.cmiData.CurrentData.CompletedPages : new List<String>();
                spinelist = new List<Spine>();
                ExamPageIDList = new List<String>();
                for (var i = 0; i < courseManifest.SpineData.Count; i++)
                {
                    var spine = courseManifest.SpineData[i];
                    // Ids are assigned on every load from manifest positions, not from the
                    // manifest's own id field.
                    spine.NavigationId = i.ToString();
                    spine.IsRead = completedList.Contains(spine.NavigationId);
                    spinelist.Add(spine);
                    // Test entries are queued in ExamPageIDList so that an instance can be resumed
                    // or created for them.
                    if (IsTest(spine.Type))
                    {
                        ExamPageIDList.Add(spine.NavigationId);
                        spine.ExamID = GetExamIDBasedOnPageID(spine.NavigationId);
                        if (ExamList.ContainsKey(spine.NavigationId))
                        {
                            if (JsonConvert.DeserializeObject<TestInstanceExamData>(ExamList[spine.NavigationId], settingsJson).testInstance.testStatus.Equals("completed", StringComparison.InvariantCultureIgnoreCase))
                            {
                                spine.IsReadTest = true;
                            }
                        }
                    }
                    if (spine.Children != null)
                    {
                        for (var j = 0; j < spine.Children.Count; j++)
                        {
                            var spine1 = spine.Children[j];
                            spine1.NavigationId = i.ToString() + "/" + j.ToString();
                            spine1.IsRead = completedList.Contains(spine1.NavigationId);
                            spinelist.Add(spine1);
                            if (IsTest(spine1.Type))
                            {
                                ExamPageIDList.Add(spine1.NavigationId);
                                spine1.ExamID = GetExamIDBasedOnPageID(spine1.NavigationId);
                                if (ExamList.ContainsKey(spine1.NavigationId))
                                {
                                    if (JsonConvert.DeserializeObject<TestInstanceExamData>(ExamList[spine1.NavigationId], settingsJson).testInstance.testStatus.Equals("completed", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        spine1.IsReadTest = true;
                                    }
                                }
                            }
                            if (spine1.Children != null)
                            {
                                for (var k = 0; k < spine1.Children.Count; k++)
                                {
                                    var spine2 = spine1.Children[k];
                                    spine2.NavigationId = i.ToString() + "/" + j.ToString() + "/" + k.ToString();
                                    spine2.IsRead = completedList.Contains(spine2.NavigationId);
                                    spinelist.Add(spine2);
                                    if (IsTest(spine2.Type))
                                    {
                                        ExamPageIDList.Add(spine2.NavigationId);
                                        spine2.ExamID = GetExamIDBasedOnPageID(spine2.NavigationId);
                                        if (ExamList.ContainsKey(spine2.NavigationId))
                                        {
                                            if (JsonConvert.DeserializeObject<TestInstanceExamData>(ExamList[spine2.NavigationId], settingsJson).testInstance.testStatus.Equals("completed", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                spine2.IsReadTest = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the launch JSON into launcherData, then replaces its cmiData. The new value is the
        /// object under readerConfig.cmiData keyed by CurrentTocId, or readerConfig.icfcmidata when
        /// cmiData is absent, and missing values are then given defaults. Empty input leaves
        /// launcherData unset.
        /// </summary>
        private void ParseLauncherData(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return;
            }
            launcherData = JsonConvert.DeserializeObject<LauncherData>(data, settingsJson);
            // The JSON is parsed a second time as a JObject so the cmiData entry for the current
            // TOC id can be picked by key.
            JObject jsonVal = JObject.Parse(data);
            String newData = "";
            if (jsonVal["readerConfig"]["cmiData"] != null)
            {
                newData = JsonConvert.SerializeObject(jsonVal["readerConfig"]["cmiData"][launcherData.ReaderConfig.CurrentTocId.ToString()]);
            }
            else
            {
                newData = JsonConvert.SerializeObject(jsonVal["readerConfig"]["icfcmidata"]);
            }
            launcherData.ReaderConfig.cmiData = JsonConvert.DeserializeObject<CmiData>(newData, settingsJson);
            SetDefaultCurrentData();
            SetDefaultCMI();
        }

        /// <summary>
        /// Gives cmiData an empty CurrentData with empty page and exam lists when the launch data
        /// had none, so later code can add to them.
        /// </summary>
        private void SetDefaultCurrentData()
        {
            if (launcherData.ReaderConfig.cmiData.CurrentData == null)
            {
                CurrentData currentData = new CurrentData();
                currentData.CompletedPages = new List<string>();
                launcherData.ReaderConfig.cmiData.CurrentData = currentData;
                currentData.Exams = new List<Exam>();
            }
        }

        /// <summary>
        /// Without sampleData, downloads BasePath/manifest.json and, outside review mode, saves it
        /// to the database for the product. The manifest is applied only when the result is not
        /// null. Because this is async void, Launch returns before it finishes.
        /// </summary>
        private async void LoadManifest(String sampleData = null)
        {
            if (sampleData == null)
            {
                sampleManifest = await net.HttpLoader.GetResult(BasePath + "/manifest.json");
                if (!launcherData.ReaderConfig.cmiData.CMICORELESSON_MODE.Equals("review",StringComparison.InvariantCultureIgnoreCase))
                {
                    DBService.GetDB().UpdateManifestData(launcherData.ReaderConfig.productId, sampleManifest);
                }
            }
            else
            {
                this.sampleManifest = sampleData;
            }
            if (sampleManifest != null)
            {
                SetManifestData(sampleManifest);
            }
        }

        /// <summary>
        /// Builds the entry list from manifest JSON and sets TotalCount. With launch, it raises
        /// OnTocLoaded and opens the resume page: CurrentPage from the CMI data, or the first post
        /// test in review mode. A test page waits until recorded instances are fetched, through
        /// ResumeExam(true); a normal page is shown at once and the fetch runs afterwards.
        /// Prefetching starts without waiting for the fetch.
        /// </summary>
        private void SetManifestData(string data, Boolean launch = true)
        {
            courseManifest = JsonConvert.DeserializeObject<ICFCourseManifest>(data);
            Title = courseManifest.Title;
            CreateFlatonList();
            SetCMIDataStatusAfterCOntentLoaded();
            TotalCount = spinelist.Count;
            SetCMIDataStatusAfterCOntentLoaded();
            if (launch)
            {
                OnTocLoaded(this, null);
                // CurrentPage is the iteamIndex saved by the last commit.
                iteamIndex = (launcherData.ReaderConfig.cmiData.CurrentData != null) ? launcherData.ReaderConfig.cmiData.CurrentData.CurrentPage : 0;
                if (launcherData.ReaderConfig.cmiData.CMICORELESSON_MODE.Equals("review",StringComparison.InvariantCultureIgnoreCase))
                {
                    int index = spinelist.FindIndex(x => x.Type.ToLower() == "posttest");
                    if (index > -1)
                    {
                        iteamIndex = index;
                    }
                }
                // A test page is opened only once its instance JSON can be in ExamList; opening it
                // earlier would make LoadPage drop the exam reader.
                if (IsTest(spinelist[iteamIndex].Type))
                {
                    ResumeExam(true);
                }
                else
                {
                    GotoPage(iteamIndex);
                    ResumeExam(false);
                }
            }
            else
            {
                ResumeExam(false);
            }
            PrefetchHtmlPages();
        }

        /// <summary>
        /// Marks the course as credit when it has any test entry; HasExam stays true once it is
        /// set.
        /// </summary>
        private void SetCMIDataStatusAfterCOntentLoaded()
        {
            if (ExamPageIDList != null && ExamPageIDList.Count > 0)
            {
                launcherData.ReaderConfig.cmiData.CMICORECREDIT = "credit";
                HasExam = true;
            }
            else
            {
                launcherData.ReaderConfig.cmiData.CMICORECREDIT = "no-credit";
            }
        }

        /// <summary>
        /// Adds the current entry's id to CompletedPages once, so repeated visits do not count
        /// again.
        /// </summary>
        private void AddOrUpdatePageReadStatus()
        {
            if (spineIteam != null)
            {
                SetDefaultCurrentData();
                if (!launcherData.ReaderConfig.cmiData.CurrentData.CompletedPages.Contains(spineIteam.NavigationId))
                {
                    launcherData.ReaderConfig.cmiData.CurrentData.CompletedPages.Add(spineIteam.NavigationId);
                    // Courses without tests complete by reading: when the number of distinct pages
                    // read equals the number of entries shown, for example 12 of 12, the lesson is
                    // marked COMPLETED and switched to review. A raw score of "0" is sent as null for
                    // such courses.
                    if (!HasExam)
                    {
                        launcherData.ReaderConfig.cmiData.CMICORESCORERAW = launcherData.ReaderConfig.cmiData.CMICORESCORERAW == "0" ? null : launcherData.ReaderConfig.cmiData.CMICORESCORERAW;
                        if (launcherData.ReaderConfig.cmiData.CurrentData.CompletedPages.Count == ShownPageCount())
                        {
                            launcherData.ReaderConfig.cmiData.CMICORELESSON_MODE = "review";
                            launcherData.ReaderConfig.cmiData.CMICORELESSON_STATUS = "COMPLETED";
                        }
                        CreateOrUpdateCommitData();
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the CMI data with the time, current page and read percentage, and copies
        /// status and score into the commit payload. It then saves the payload to the database and
        /// sends it to the cloud without waiting. Does nothing in review.
        /// </summary>
        private void CreateOrUpdateCommitData()
        {
            if (this.IsReview)
            {
                return;
            }
            if (commitPayLoad == null)
            {
                commitPayLoad = JsonConvert.DeserializeObject<LmsCommitPayLoad>(statusPayloadSampleData);
                commitPayLoad.ProductStatus.Sco.Data = launcherData.ReaderConfig.cmiData;
                commitPayLoad.ProductStatus.AssignmentId = launcherData.ReaderConfig.assignmentNumber;
                commitPayLoad.ProductStatus.Attempt = launcherData.ReaderConfig.attempt;
                commitPayLoad.ProductStatus.Sco.InstanceId = launcherData.ReaderConfig.scoInstanceId;
                commitPayLoad.ProductStatus.Sco.Id = launcherData.ReaderConfig.CurrentTocId;
                commitPayLoad.ProductStatus.Product.Id = launcherData.ReaderConfig.productId;
                // CMICORESCOREMAX is "100" unless the launch data set it, and it must parse as a
                // whole number.
                commitPayLoad.ProductStatus.Product.MaxScore = int.Parse(launcherData.ReaderConfig.cmiData.CMICORESCOREMAX);
                commitPayLoad.ProductStatus.Product.MinScore = launcherData.ReaderConfig.cmiData.CMISTUDENT_DATAMASTERY_SCORE;
            }
            launcherData.ReaderConfig.cmiData.UpdatedTime = CommonUtils.GetInstance().GetCurrentUtcZone();
            launcherData.ReaderConfig.cmiData.CurrentData.CurrentPage = iteamIndex;
            launcherData.ReaderConfig.readPercentage = CalculateReadPercentage().ToString();

            // Milliseconds since Launch, for example 90000 after a minute and a half.
            commitPayLoad.ProductStatus.Sco.duration = (Environment.TickCount - startTick);
            commitPayLoad.ProductStatus.Product.RawScore = launcherData.ReaderConfig.cmiData.CMICORESCORERAW;
            commitPayLoad.ProductStatus.Product.Status = launcherData.ReaderConfig.cmiData.CMICORELESSON_STATUS;
            commitPayLoad.ProductStatus.Product.ReadPercentage = launcherData.ReaderConfig.readPercentage;
            commitPayLoad.ProductStatus.Sco.Data.UpdatedTime = launcherData.ReaderConfig.cmiData.UpdatedTime;
            String commitdata = JsonConvert.SerializeObject(commitPayLoad);
            // Stored before sending, so the local copy is written whether or not the patch
            // succeeds.
            DBService.GetDB().UpdateProductPatchCallDetails(launcherData, commitdata);
            // The patch runs on a thread-pool thread, and APIError is raised on that thread, not
            // on the caller's.
            Task.Run(async () =>
            {
                Response response;
                // The public token is used only when the user is not logged in and a public token
                // exists; otherwise the login token is used.
                if (!App.isLoggedIn && !String.IsNullOrEmpty(App.PublicTocken))
                {
                    response = await CloudService.GetCloud().ScormPatchAsync(launcherData.ReaderConfig.productId.ToString(), App.PublicTocken, commitdata);
                }
                else
                {
                    response = await CloudService.GetCloud().ScormPatchAsync(launcherData.ReaderConfig.productId.ToString(), App.tocken, commitdata);
                }
                if (response.status == "error" || response.status == "internalError")
                {
                    APIError(this, response.data);
                }
            });
        }

        /// <summary>
        /// Distinct read pages divided by shown entries, truncated: 7 of 12 gives 58.33, reported
        /// as 58.
        /// </summary>
        private int CalculateReadPercentage()
        {
            if (launcherData.ReaderConfig.cmiData.CurrentData != null && spinelist != null)
            {
                return (int)(((float)launcherData.ReaderConfig.cmiData.CurrentData.CompletedPages.Count / (float)ShownPageCount()) * 100);
            }
            return 0;
        }

        /// <summary>
        /// The entries the reader shows: tests and pages with a source. Headings are stepped past,
        /// so they are never read.
        /// </summary>
        private int ShownPageCount()
        {
            return spinelist.FindAll(x => IsTest(x.Type) || !String.IsNullOrEmpty(x.Source)).Count;
        }

        /// <summary>
        /// Fills in missing CMI values: max score "100", raw score "0", status "INCOMPLETE" (which
        /// also replaces a lowercase "incomplete") and mode "". The mastery score keeps only its
        /// whole part, so "80.5" becomes "80", and an empty or "0" mastery score becomes "70".
        /// </summary>
        private void SetDefaultCMI()
        {
            if (String.IsNullOrEmpty(launcherData.ReaderConfig.cmiData.CMICORESCOREMAX))
            {
                launcherData.ReaderConfig.cmiData.CMICORESCOREMAX = "100";
            }
            if (String.IsNullOrEmpty(launcherData.ReaderConfig.cmiData.CMICORESCORERAW))
            {
                launcherData.ReaderConfig.cmiData.CMICORESCORERAW = "0";
            }
            if (String.IsNullOrEmpty(launcherData.ReaderConfig.cmiData.CMICORELESSON_STATUS) || String.Equals("incomplete", launcherData.ReaderConfig.cmiData.CMICORELESSON_STATUS))
            {
                launcherData.ReaderConfig.cmiData.CMICORELESSON_STATUS = "INCOMPLETE";
            }
            if (String.IsNullOrEmpty(launcherData.ReaderConfig.cmiData.CMICORELESSON_MODE))
            {
                launcherData.ReaderConfig.cmiData.CMICORELESSON_MODE = "";
            }

            if(!String.IsNullOrEmpty(launcherData.ReaderConfig.cmiData.CMISTUDENT_DATAMASTERY_SCORE) && launcherData.ReaderConfig.cmiData.CMISTUDENT_DATAMASTERY_SCORE.Contains("."))
            {
                launcherData.ReaderConfig.cmiData.CMISTUDENT_DATAMASTERY_SCORE = launcherData.ReaderConfig.cmiData.CMISTUDENT_DATAMASTERY_SCORE.Split('.')[0];
            }

            if (String.IsNullOrEmpty(launcherData.ReaderConfig.cmiData.CMISTUDENT_DATAMASTERY_SCORE) || launcherData.ReaderConfig.cmiData.CMISTUDENT_DATAMASTERY_SCORE == "0")
            {
                launcherData.ReaderConfig.cmiData.CMISTUDENT_DATAMASTERY_SCORE = "70";
            }
        }

        /// <summary>
        /// Resumes recorded exams without opening a page afterwards, the same as ResumeExam(false).
        /// </summary>
        private void CreateorResumeExamData()
        {
            ResumeExam();
        }

        /// <summary>
        /// Parses stored instance JSON into testdata, sorts its items with ItemSequenceComparer and
        /// hands it to the exam reader for the current entry.
        /// </summary>
        private void LoadExam(String data)
        {
            testdata = JsonConvert.DeserializeObject<TestInstanceExamData>(data, settingsJson);


            testdata.testInstance.items.Sort(new ItemSequenceComparer());
            // For a pre test, a completed instance reports its score through ExamSubmitted and is
            // shown with true as the last argument. An unfinished one in review raises
            // ExamSubmitted with null data and is not shown.
            if (spinelist[iteamIndex].Type.Equals("pretest", StringComparison.InvariantCultureIgnoreCase))
            {
                if (testdata.testInstance.testStatus.Equals("completed", StringComparison.InvariantCultureIgnoreCase))
                {
                    // isPass keeps its default of false for pre tests.
                    NotifyTestLoadedEventWithScore("PreTest");
                    if (examReader != null)
                    {
                        examReader.SetTestInstance(testdata, launcherData.ReaderConfig.cmiData.CMICORELESSON_MODE, true);
                    }
                }
                else
                {
                    if (examReader != null)
                    {
                        if (this.IsReview)
                        {
                            ExamSubmitted(this, null);
                            return;
                        }
                        examReader.SetTestInstance(testdata, launcherData.ReaderConfig.cmiData.CMICORELESSON_MODE, false);
                    }
                }
            }
            else
            {
                if (examReader != null)
                {
                    // For a post test in review mode, the pass state is worked out again from the
                    // stored raw score and mastery score; for example, 65 against 70 fails.
                    if (launcherData.ReaderConfig.cmiData.CMICORELESSON_MODE.Equals("review",StringComparison.InvariantCultureIgnoreCase))
                    {
                        float score = float.Parse(launcherData.ReaderConfig.cmiData.CMICORESCORERAW, CultureInfo.InvariantCulture.NumberFormat);
                        float masteryScore = float.Parse(launcherData.ReaderConfig.cmiData.CMISTUDENT_DATAMASTERY_SCORE, CultureInfo.InvariantCulture.NumberFormat);
                        if (score >= masteryScore)
                        {
                            testdata.testInstance.isPass = true;
                        } else if (score <= masteryScore)
                        {
                            testdata.testInstance.isPass = false;
                        }
                    }
                    examReader.SetTestInstance(testdata, launcherData.ReaderConfig.cmiData.CMICORELESSON_MODE, false);
                }
            }
        }

        /// <summary>
        /// Reads the totals from testdata, so testdata must be set first.
        /// </summary>
        private void NotifyTestLoadedEventWithScore(String type = "PreTest", Boolean isPass = false)
        {
            ExamStatusData data = new ExamStatusData();
            data.Type = type;
            data.Correct = testdata.testInstance.totalCorrect;
            data.Total = testdata.testInstance.totalQuestions;
            data.IsPass = isPass;
            ExamSubmitted(this, data);
        }

        /// <summary>
        /// Creates a test instance in the cloud for the first queued test entry, stores it, records
        /// the page-to-exam link and commits. It then calls itself for the next entry until the
        /// queue is empty. A failure for one entry is written to the console and the next entry is
        /// tried.
        /// </summary>
        private async void CreateAndDownloadExam()
        {
            if (ExamPageIDList.Count > 0)
            {
                String id = ExamPageIDList[0];

                long parentId = -1;

                int index = spinelist.FindIndex(x => x.NavigationId == id);

                Spine spine = spinelist[index];
                // Removed before the request, so a failed creation is not retried in this pass.
                ExamPageIDList.RemoveAt(0);
                // A post test with a parent sends the exam id of the entry whose manifest id
                // matches that parent. In the sample manifest the post test's parent is the pre
                // test's id, so the pre test's exam id is sent. In all other cases -1 is sent.
                if (spine.Type.Equals("posttest", StringComparison.InvariantCultureIgnoreCase) && spine.Parent != null)
                {
                    parentId = GetExamCopyId(spine.Parent);
                }
                try
                {
                    String payload = ExamService.getDynamicTestPayloadObject(spine, this.Title, parentId);
                    Response response = await CloudService.GetCloud().GetDynamicTestInstance(payload);

                    // A response that does not parse to an instance is skipped without storing
                    // anything.
                    TestInstanceExamData d1 = JsonConvert.DeserializeObject<TestInstanceExamData>(response.data, settingsJson);
                    if (d1 != null && d1.testInstance != null)
                    {
                        SetExam(id, response.data, true);
                        spine.ExamID = d1.testInstance.id;
                        // Recording the exam id in CurrentData.Exams lets a later launch resume
                        // this instance instead of creating another one.
                        UpdateCMIDataWithNewExamID(d1.testInstance.id, spine.NavigationId);
                        d1 = null;
                    }
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                }
                CreateOrUpdateCommitData();
                CreateAndDownloadExam();
            }
        }

        /// <summary>
        /// Entries added here are found by GetExamIDBasedOnPageID and fetched by ResumeExam.
        /// </summary>
        private void UpdateCMIDataWithNewExamID(int examID, String navigationId)
        {
            Exam exam = new Exam();
            exam.ExamId = examID;
            exam.ExamStatus = "PUBLISHED";
            exam.PageID = navigationId;
            launcherData.ReaderConfig.cmiData.CurrentData.Exams.Add(exam);
        }

        /// <summary>
        /// Walks CurrentData.Exams one entry per call, fetching and storing each instance not yet
        /// in ExamList, then calls itself for the next entry. When the walk ends, it opens the
        /// current page if isLaunch is set, commits, and starts creating instances for the pages
        /// still queued.
        /// </summary>
        private async void ResumeExam(Boolean isLaunch = false)
        {
            if (launcherData.ReaderConfig.cmiData.CurrentData.Exams.Count > 0 &&
                ResumeExamCount < launcherData.ReaderConfig.cmiData.CurrentData.Exams.Count)
            {
                if (!ExamList.ContainsKey(launcherData.ReaderConfig.cmiData.CurrentData.Exams[ResumeExamCount].PageID))
                {
                    try
                    {
                        Response response = await CloudService.GetCloud().GetResumeExamAsync(launcherData.ReaderConfig.cmiData.CurrentData.Exams[ResumeExamCount].ExamId);
                        TestInstanceExamData d1 = JsonConvert.DeserializeObject<TestInstanceExamData>(response.data, settingsJson);
                        if (d1 != null && d1.testInstance != null)
                        {
                            SetExam(launcherData.ReaderConfig.cmiData.CurrentData.Exams[ResumeExamCount].PageID, response.data, true);
                            String examid = launcherData.ReaderConfig.cmiData.CurrentData.Exams[ResumeExamCount].PageID;
                            int index = spinelist.FindIndex(x => x.NavigationId == examid);
                            if (index > -1)
                            {
                                Spine spine = spinelist[index];
                                if (spine != null)
                                {
                                    spine.ExamID = d1.testInstance.id; 
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine(ex.Message);
                    }
                }
                // Removed even when the fetch failed, so CreateAndDownloadExam does not create a
                // second instance for that page.
                ExamPageIDList.Remove(launcherData.ReaderConfig.cmiData.CurrentData.Exams[ResumeExamCount].PageID);
                ResumeExamCount++;
                ResumeExam(isLaunch);
            }
            else
            {
                if(isLaunch)
                {
                    GotoPage(iteamIndex);
                }
                CreateOrUpdateCommitData();
                CreateAndDownloadExam();
            }

        }

        /// <summary>
        /// Finds the entry whose manifest Id matches and returns its ExamID, or -1 when none
        /// matches. The queue follows manifest order, so a parent listed earlier already has its
        /// id.
        /// </summary>
        private long GetExamCopyId(String id)
        {
            Spine spine = spinelist.Find(x => x.Id == id);
            if (spine != null)
            {
                return spine.ExamID;
            }
            return -1;
        }

        /// <summary>
        /// Loads the HTML for one entry per background task and stores it by Source, then schedules
        /// the next index until TotalCount. It reads from the device when the path has no "http"
        /// and over HTTP otherwise. Tests and headings are passed over.
        /// </summary>
        private void PrefetchHtmlPages()
        {
            if ((PrefetchIndex == -1) || PrefetchIndex >= TotalCount) { return; }
            if (client == null)
            {
                client = new HttpClient();
            }
            Task.Run(async () =>
            {
                if (!IsTest(spinelist[PrefetchIndex].Type) && !String.IsNullOrEmpty(spinelist[PrefetchIndex].Source))
                {
                    String path = ContentPath + spinelist[PrefetchIndex].Source;
                    String content = "";
                    if (!path.Contains("http"))
                    {
                        path = BasePath + "/html/" + spinelist[PrefetchIndex].Source;
                        // The local path is built from BasePath, not from ContentPath.
                        content = new StreamReader(path.Trim()).ReadToEnd();
                    }
                    else
                    {
                        content = await client.GetStringAsync(path.Trim());
                    }
                    if (!String.IsNullOrEmpty(content))
                    {
                        PrefetchArray.Add(spinelist[PrefetchIndex].Source, content);
                    }

                }

                PrefetchIndex += 1;
                PrefetchHtmlPages();
            });

        }

        #endregion

        /// <summary>
        /// Serializes the whole launch data, including the updated CMI data, so the host can store
        /// or pass it on.
        /// </summary>
        public string GetUpdatedLaunchData()
        {
            return JsonConvert.SerializeObject(launcherData);
        }
    }
}
