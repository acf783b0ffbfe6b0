/*
 * Runs the report, training plan status and certificate view models through Call.Wait, as the
 * administrator admin.nw or the learner asha of Northwind. The counts they return are checked
 * against the fixture's server state, read under its Sync lock. Refusals are checked as exact
 * ERROR and message pairs. Every report request uses the same From and To dates and an empty
 * assignmentStatus.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.ViewModel;
using ZalnoFen.ViewModel.Reports;

namespace ZalnoFen.Tests.Jobs
{
    /// <summary>
    /// The staff reports, the training plan status and certificates, as the report and results
    /// screens call them.
    /// </summary>
    [Collection("Backend")]
    public class ReportJobsTests
    {
        /// <summary>
        /// The report assertions compare with all of the tenant's assignments, so this range must
        /// take in every one of them.
        /// </summary>
        private const string From = "2026-01-01";
        private const string To = "2027-12-31";
        private readonly BackendFixture _backend;

        public ReportJobsTests(BackendFixture backend)
        {
            _backend = backend;
            // Runs before each test, since xUnit makes a new instance per test.
            _backend.Quiesce();
        }

        private int TenantAssignments(string tenantId)
        {
            lock (_backend.State.Sync)
            {
                // Counts every assignment of the tenant, whatever its status or user.
                return _backend.State.Assignments.Count(a => (string)a["tenantId"] == tenantId);
            }
        }

        [Fact]
        public void StatusSummaryCountsTheTenantsAssignmentsByStatus()
        {
            _backend.SignIn("admin.nw", "t-northwind");
            var result = Call.Wait(done => new ReportStatusSummaryViewModel().Execute(new ReportStatusCommand { startDate = From, endDate = To, assignmentStatus = "", callbackListener = done }));

            Call.Ok(result);
            var summary = JObject.Parse(result.Data)["assignmentStatusSummary"];
            // Only the TOTAL_ASSIGNMENTS section is checked; Single fails if it is missing or
            // repeated.
            Assert.Equal(TenantAssignments("t-northwind"), (int)summary["sections"].Single(s => (string)s["name"] == "TOTAL_ASSIGNMENTS")["count"]);
        }

        [Fact]
        public void ReportsAreRefusedToALearner()
        {
            _backend.SignIn("asha", "t-northwind");
            var result = Call.Wait(done => new ReportStatusSummaryViewModel().Execute(new ReportStatusCommand { startDate = From, endDate = To, assignmentStatus = "", callbackListener = done }));

            // Tuple equality compares the status and the exact message text together.
            Assert.Equal((APIResponseStatus.ERROR, "Reports are open to administrators only."), result);
        }

        [Fact]
        public void SummaryByLearnerListsEachLearnersCourses()
        {
            _backend.SignIn("admin.nw", "t-northwind");
            var result = Call.Wait(done => new ReportAssignmentSummary().Execute(new ReportAssignmentCommand { startDate = From, endDate = To, assignmentStatus = "", callbackListener = done }));

            Call.Ok(result);
            var learners = JObject.Parse(result.Data)["student"];
            Assert.Equal(new[] { "Asha Rao", "Ravi Kumar", "Vikram Shah" }, learners.Select(l => (string)l["name"]).OrderBy(n => n));
            // The course entries summed over all learners must equal the tenant's count. For three
            // learners with 2, 3 and 1 courses, the tenant must hold 6 assignments.
            Assert.Equal(TenantAssignments("t-northwind"), learners.Sum(l => l["courses"].Count()));
        }

        /// <summary>
        /// Each groupBy value names the JSON key under which the grouped list comes back.
        /// </summary>
        [Theory]
        [InlineData("course", "courses")]
        [InlineData("students", "student")]
        public void DetailsAreGroupedByProductOrByLearner(string groupBy, string listKey)
        {
            _backend.SignIn("admin.nw", "t-northwind");
            var result = Call.Wait(done => new ReportAssignmentDetails().Execute(new ReportAssignmentCommand { startDate = From, endDate = To, assignmentStatus = "", groupBy = groupBy, ActionType = ActionType.REPORTDETAILS, callbackListener = done }));

            Call.Ok(result);
            Assert.NotEmpty(JObject.Parse(result.Data)[listKey]);
        }

        [Fact]
        public void TrainingPlanStatusCountsWhatIsDone()
        {
            _backend.SignIn("asha", "t-northwind");
            var result = Call.Wait(done => new TrainingPlanStatusViewModel().Execute(new TrainingPlanStatusCommand { trainingPlanId = 4001, assignmentId = 8006, callbackListener = done }));

            Call.Ok(result);
            var status = JObject.Parse(result.Data)["trainingPlanStatus"];
            Assert.Equal(4001, (int)status["trainingPlanId"]);
            // No more standalone items can be completed than exist, and at least one item of
            // either kind must be completed.
            Assert.True((int)status["standAloneCount"] >= (int)status["standAloneCompletedCount"]);
            Assert.True((int)status["standAloneCompletedCount"] + (int)status["trainingProgramCompletedCount"] > 0);
        }

        [Fact]
        public void CertificateOfACompletedCourseAndNoneBefore()
        {
            _backend.SignIn("asha", "t-northwind");
            var issued = Call.Wait(done => new CertificateViewModel().Execute(new CertificateCommand { certificateid = 9002, callbackListener = done }));
            Call.Ok(issued);
            var certificate = Newtonsoft.Json.JsonConvert.DeserializeObject<ZalnoFen.Model.Dashboard.Certificate>(JObject.Parse(issued.Data)["certificate"].ToString());
            // Only the end of the file path is checked, so the host part may be anything.
            Assert.EndsWith("/files/certificates/9002.pdf", certificate.FilePath);

            var notYet = Call.Wait(done => new CertificateViewModel().Execute(new CertificateCommand { certificateid = 9001, callbackListener = done }));
            // Certificate 9001 is expected to be refused with the message for a course not yet
            // completed.
            Assert.Equal((APIResponseStatus.ERROR, "The certificate is issued when the course is completed."), notYet);
        }
    }
}
