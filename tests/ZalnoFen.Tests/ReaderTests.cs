/*
 * Tests the reader, unzip and commit code directly, with no backend: ExamReader and ICFReader are
 * driven through small IListView and IWebView fakes that remember the last thing shown.
 * UnzipHandler is run on a temporary zip, and CourseCommitObject's body builders are checked field
 * by field. Helpers build an exam with id 77 and an assignment with fixed numbers, so each
 * expected payload value can be traced back to its input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalnoFen.com.dorvanor.components;
using ZalnoFen.com.dorvanor.factory;
using ZalnoFen.com.dorvanor.reader;
using ZalnoFen.com.dorvanor.reader.models;
using ZalnoFen.com.dorvanor.reader.patformComponents;
using ZalnoFen.Helper;
using Assignment = ZalnoFen.Model.Assignment;

namespace ZalnoFen.Tests
{
    /// <summary>
    /// The reader's exam paging and submit payload, the unzip guard and the commit bodies that
    /// LMSService sends and keeps.
    /// </summary>
    public class ReaderTests
    {
        /// <summary>The screen's list, as the reader fills it.</summary>
        private class Screen : IListView
        {
            /// <summary>
            /// Holds the last source set: a single Item when the reader pages question by question,
            /// or the whole ExamTestInstance when it shows the full test.
            /// </summary>
            public object Shown;
            public void SetView() { }
            public void SetSource(Item v) { Shown = v; }
            public void SetSource(ExamTestInstance v) { Shown = v; }
        }

        private static Item Question(int revision, string shortForm, string answer)
        {
            // A null answer marks the question as not yet answered.
            return new Item { revisionId = revision, itemTypeShortForm = shortForm, userAttemptDetails = new UserAttemptDetails { userAnswer = answer } };
        }

        private static TestInstanceExamData Exam(string status, params Item[] items)
        {
            return new TestInstanceExamData { testInstance = new ExamTestInstance { id = 77, testStatus = status, items = items.ToList() } };
        }

        [Fact]
        public void ExamOpensAtTheFirstUnansweredQuestionAndPagesWithinTheTest()
        {
            var screen = new Screen();
            var reader = new ExamReader(new VirtualReader(null, screen));
            var pages = new List<int>();
            reader.QuestionChange += (sender, arg) => pages.Add(arg.current);
            // Only the first question is answered, so the first unanswered one is the second, at
            // index 1.
            var exam = Exam("in_progress", Question(1, "SC", "[{\"id\":3}]"), Question(2, "SC", null), Question(3, "SC", null));

            reader.SetTestInstance(exam, "");
            // The reader opens on the first unanswered question, not the first question.
            Assert.Same(exam.testInstance.items[1], screen.Shown);
            Assert.True(reader.IsLoack());
            reader.NextQuestion();
            reader.NextQuestion();
            Assert.True(reader.IsExit());
            reader.PrevQuestion();
            reader.PrevQuestion();
            reader.PrevQuestion();

            Assert.True(reader.isFirst());
            // Trace of the page numbers: opening raises 2, Next raises 3, Next at the last
            // question stays 3 (IsExit), Prev raises 2, then 1, and Prev at the first stays 1.
            Assert.Equal(new[] { 2, 3, 3, 2, 1, 1 }, pages);
        }

        /// <summary>The reader's web view: the last page it was given.</summary>
        private class Pages : IWebView
        {
            /// <summary>
            /// The last URL the reader loaded, used to see which page it is on.
            /// </summary>
            public string Url;
            public void SetUrl(string v) { Url = v; }
            public void SetUrl(string v, string e) { Url = v; }
            public void SetView() { }
        }

        private static ICFReader Course(Pages pages, string spine)
        {
            var reader = new ICFReader("{\"readerConfig\":{\"productId\":9,\"icfcmidata\":{}}}", "http://content/");
            reader.SetView(pages, new Screen());
            // The spine entries are wrapped in a manifest with the title "Course".
            reader.Launch("{\"Title\":\"Course\",\"spineData\":[" + spine + "]}");
            return reader;
        }

        [Fact]
        public void ACourseWithoutTestsCompletesWhenThePagesUnderItsHeadingsAreRead()
        {
            // The spine holds one page a.html and then a heading with an empty source whose child
            // is b.html.
            var reader = Course(new Pages(), "{\"type\":\"HTML\",\"source\":\"a.html\",\"id\":\"1\"},{\"type\":\"HTML\",\"source\":\"\",\"id\":\"2\",\"children\":[{\"type\":\"HTML\",\"source\":\"b.html\",\"id\":\"3\"}]}");

            // One step is enough to reach b.html, because the heading with no source is not shown
            // as a page; after it both readable pages count as read.
            reader.NextPage();

            string launch = reader.GetUpdatedLaunchData();
            Assert.Contains("\"cmi.core.lesson_status\":\"COMPLETED\"", launch);
            // With no tests in the course, reading every page gives 100 percent and a COMPLETED
            // lesson status.
            Assert.Contains("\"readPercentage\":\"100\"", launch);
        }

        [Fact]
        public void BackFromThePageUnderAFirstHeadingStaysOnThatPage()
        {
            var pages = new Pages();
            // The course opens on a.html, under the first heading, and NextPage moves to b.html.
            var reader = Course(pages, "{\"type\":\"HTML\",\"source\":\"\",\"id\":\"1\",\"children\":[{\"type\":\"HTML\",\"source\":\"a.html\",\"id\":\"2\"}]},{\"type\":\"HTML\",\"source\":\"b.html\",\"id\":\"3\"}");
            reader.NextPage();

            reader.PreviousPage();
            // The first PreviousPage returns to a.html; the second stays there instead of moving
            // onto the heading.
            reader.PreviousPage();

            Assert.Equal(1, reader.GetCurrentPageIndex());
            // Page URLs are built as the base URL plus "html/" plus the source.
            Assert.Equal("http://content/html/a.html", pages.Url);
        }

        [Theory]
        [InlineData("completed", "", true)]
        [InlineData("in_progress", "review", true)]
        [InlineData("in_progress", "", false)]
        public void FinishedOrReviewedExamShowsTheWholeTest(string status, string mode, bool whole)
        {
            var screen = new Screen();
            var reader = new ExamReader(new VirtualReader(null, screen));

            reader.SetTestInstance(Exam(status, Question(1, "SC", null), Question(2, "SC", null)), mode);

            // A completed exam, or review mode, shows the whole test at once; an in-progress exam
            // in normal mode shows a single question.
            Assert.Equal(whole, screen.Shown is ExamTestInstance);
        }

        [Fact]
        public void SubmitSendsEveryQuestionWithItsAnswers()
        {
            var reader = new ExamReader(new VirtualReader(null, new Screen()));
            // The MR question has two ids, the SC question also has two, and the third question
            // has none.
            reader.SetTestInstance(Exam("in_progress",
                Question(11, "MR", "[{\"id\":1},{\"id\":2}]"),
                Question(12, "SC", "[{\"id\":4},{\"id\":5}]"),
                Question(13, "SC", null)), "", true);

            JObject payload = JObject.Parse(reader.SubmitOrUpdateExamStatus(true));

            Assert.Equal(new[] { 11, 12, 13 }, payload["items"].Select(i => (int)i["itemRevisionId"]));
            // Trace of the answers: MR keeps both ids ("1,2"), SC keeps only the first ("4"), and
            // an unanswered question sends an empty list.
            Assert.Equal(new[] { "1,2", "4", "" }, payload["items"].Select(i => string.Join(",", i["userAnswer"].Select(a => (int)a["id"]))));
            Assert.True((bool)payload["submit"]);
            Assert.Equal(77, (int)payload["ExamId"]);
        }

        [Theory]
        [InlineData("course/index.html", true)]
        [InlineData("../outside.txt", false)]
        [InlineData("../12x/outside.txt", false)]
        public void UnzipKeepsEntriesInsideTheProductFolder(string entry, bool unpacked)
        {
            string root = Path.Combine(Path.GetTempPath(), "unzip-" + Guid.NewGuid().ToString("N"));
            string destination = Path.Combine(root, "12");
            string zip = Path.Combine(root, "12.zip");
            Directory.CreateDirectory(root);
            using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                foreach (string name in new[] { "manifest.json", entry })
                {
                    using (var writer = new StreamWriter(archive.CreateEntry(name).Open()))
                    {
                        writer.Write("x");
                    }
                }
            }
            // Nullable, so a callback that never came shows as null and fails both the true and
            // the false cases.
            bool? result = null;

            // The callback gets the success flag and the id; 12 is the product id.
            new UnzipHandler(destination, zip, (success, id) => result = success, 12).UnzipContent();

            Assert.Equal(unpacked, result);
            Assert.Equal(unpacked, File.Exists(Path.Combine(destination, entry)));
            // The zip is deleted whether or not the content was unpacked.
            Assert.False(File.Exists(zip));
            // On a refused entry the product folder is removed, including the manifest that had
            // already been unpacked.
            Assert.Equal(unpacked, Directory.Exists(destination));
            Directory.Delete(root, true);
        }

        private static Assignment Commit()
        {
            // These fixed numbers reappear in the commit bodies: assignment 5, attempt 2, SCO 300,
            // instance 123, product 9.
            return new Assignment { AssignmentNumber = 5, ProductId = 9, LastAttempt = 2, ScoId = "300", ScoInstanceId = "123" };
        }

        [Theory]
        [InlineData("passed", "COMPLETED")]
        [InlineData("incomplete", "INCOMPLETE")]
        public void ScormCommitBodyCarriesTheAssignmentAndScores(string lessonStatus, string status)
        {
            // The max score is empty, the min score is "40", and the progress 42.6 is a fractional
            // number.
            string cmi = "{\"cmi.core.lesson_status\":\"" + lessonStatus + "\",\"cmi.core.score.raw\":\"85\",\"cmi.core.score.max\":\"\",\"cmi.core.score.min\":\"40\",\"courseProgress\":\"42.6\"}";

            var body = CourseCommitObject.MakeScormCommitBody(Commit(), cmi);

            JObject commit = (JObject)JObject.Parse(body["cloudcmi"])["productStatus"];
            // Trace: "passed" maps to COMPLETED and "incomplete" to INCOMPLETE. The raw "85"
            // becomes 85 as a float, the empty max becomes 100, and the min stays the string "40".
            // Progress 42.6 rounds to a readPercentage of 43, and the string SCO ids become the
            // ints 300 and 123.
            Assert.Equal(new object[] { 5, 2, 300, 123, 9, status, 85f, 100, "40", 43 }, new object[]
            {
                (int)commit["assignmentId"], (int)commit["attempt"], (int)commit["sco"]["id"], (int)commit["sco"]["instanceId"],
                (int)commit["product"]["id"], (string)commit["product"]["status"], (float)commit["product"]["rawScore"],
                (int)commit["product"]["maxScore"], (string)commit["product"]["minScore"], (int)commit["product"]["readPercentage"]
            });
            Assert.Equal(lessonStatus, (string)commit["sco"]["data"]["cmi.core.lesson_status"]);
            // The offline copy is the CMI text unchanged, kept for a later resend.
            Assert.Equal(cmi, body["offlinecmi"]);
        }

        [Fact]
        public void ScormCommitWithoutScoresSendsNothingAndKeepsTheData()
        {
            var body = CourseCommitObject.MakeScormCommitBody(Commit(), "{\"cmi.core.lesson_status\":\"passed\"}");

            // With no score fields, the cloud body is empty, so nothing is sent, while the CMI
            // data is still kept offline.
            Assert.Equal("", body["cloudcmi"]);
            Assert.Equal("{\"cmi.core.lesson_status\":\"passed\"}", body["offlinecmi"]);
        }

        [Fact]
        public void IcfCommitSendsTheLmsCommitAndKeepsItsDataUnderTheCurrentPage()
        {
            var assignment = Commit();
            // The stored data already holds page 11 as completed, and the current page is 12.
            assignment.CmiData = "{\"currentTocId\":12,\"cmiData\":{\"11\":{\"cmi.core.lesson_status\":\"completed\"}},\"attempt\":1}";
            string commit = "{\"lmsCommit\":{\"assignmentId\":5,\"attempt\":3,\"sco\":{\"data\":{\"cmi.core.lesson_status\":\"incomplete\"}}}}";

            // The commit's SCO data is merged into the stored data under the current page id.
            var body = CourseCommitObject.MakeICFLMSCommitBody(assignment, commit);

            Assert.Equal(3, (int)JObject.Parse(body["cloudcmi"])["productStatus"]["attempt"]);
            JObject offline = JObject.Parse(body["offlinecmi"]);
            Assert.Equal("completed", (string)offline["cmiData"]["11"]["cmi.core.lesson_status"]);
            Assert.Equal("incomplete", (string)offline["cmiData"]["12"]["cmi.core.lesson_status"]);
            // The attempt 3 from the commit replaces the stored attempt 1 in both the cloud body
            // and the offline copy.
            Assert.Equal(3, (int)offline["attempt"]);
            // The SCO instance id comes from the assignment, not from the commit.
            Assert.Equal("123", (string)offline["scoInstanceId"]);
        }

        [Theory]
        [InlineData("INCOMPLETE", "INCOMPLETE")]
        [InlineData("incomplete", "INCOMPLETE")]
        [InlineData("passed", "COMPLETE")]
        public void IcfConfigBodyReportsTheCurrentPagesStatus(string lessonStatus, string status)
        {
            // The status is read from the cmiData entry of the page that currentTocId names.
            string cmi = "{\"currentTocId\":12,\"cmiData\":{\"12\":{\"cmi.core.lesson_status\":\"" + lessonStatus + "\"}}}";

            var body = CourseCommitObject.MakeICFLMSConfigBody(Commit(), cmi);

            JObject commit = (JObject)JObject.Parse(body["cloudcmi"])["productStatus"];
            // Any casing of "incomplete" gives INCOMPLETE; other statuses give COMPLETE, unlike
            // the SCORM body's COMPLETED.
            Assert.Equal(status, (string)commit["product"]["status"]);
            Assert.Equal(lessonStatus, (string)commit["sco"]["data"]["cmi.core.lesson_status"]);
            Assert.Equal(cmi, body["offlinecmi"]);
        }
    }
}
