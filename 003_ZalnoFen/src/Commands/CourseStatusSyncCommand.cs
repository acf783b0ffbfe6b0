/*
 * Carries a single string id; no action tags are set.
 */
using System;

namespace ZalnoFen.Commands
{
    public class CourseStatusSyncCommand : BaseCommand
    {
        public String id;
        public CourseStatusSyncCommand() { }
    }
}
