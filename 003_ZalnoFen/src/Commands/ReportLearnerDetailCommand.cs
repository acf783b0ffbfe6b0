/*
 * Carries a string date range, an assignment status filter and an integer product id.
 */
using System;

namespace ZalnoFen.Commands
{
    public class ReportLearnerDetailCommand : BaseCommand
    {
        public String startDate;
        public String endDate;
        public String assignmentStatus;
        public int productId;
        public ReportLearnerDetailCommand() { }
    }
}
