/*
 * Carries only a string date range and an assignment status filter.
 */
using System;

namespace ZalnoFen.Commands
{
    public class ReportStatusCommand : BaseCommand
    {
        public String startDate;
        public String endDate;
        public String assignmentStatus;
        public ReportStatusCommand() { }
    }
}
