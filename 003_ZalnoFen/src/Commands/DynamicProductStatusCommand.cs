/*
 * Carries an integer Id plus start and end dates kept as strings.
 */
using System;

namespace ZalnoFen.Commands
{
    public class DynamicProductStatusCommand : BaseCommand
    {
        public int Id;
        public String startDate;
        public String endDate;
        public DynamicProductStatusCommand() { }
    }
}
