/*
 * Carries report filters: a string date range and status, a grouping key, product and session ids,
 * and an expand flag.
 */
using System;

namespace ZalnoFen.Commands
{
    public class ReportAssignmentCommand : BaseCommand
    {
        public String startDate;
        public String endDate;
        public String assignmentStatus;
        public String groupBy;
        public int productId;
        public int sessionId;
        public bool isExpand;
        public ReportAssignmentCommand() { }
    }
}
