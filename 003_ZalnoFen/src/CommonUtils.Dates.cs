using System;
using System.Collections.Generic;
using System.Globalization;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;

namespace ZalnoFen
{
    public partial class CommonUtils
    {
        /// <summary>
        /// The form in which a report's date range is shown and stored: "01 Mar 2021 - 31 Mar 2021".
        /// </summary>
        const string RANGE_DATE_FORMAT = "dd MMM yyyy";
        const string RANGE_SEPARATOR = " - ";

        /// <summary>
        /// The date range of a preset of the report filter, ending today: 0 is the last 7 days,
        /// 1 the last 30, 2 the last 90, 3 the last 6 months and 4 the last 12 months.
        /// </summary>
        public string SetDateFormat(int position)
        {
            DateTime end = DateTime.Today;
            DateTime start;
            switch (position)
            {
                case 1:
                    start = end.AddDays(-30);
                    break;
                case 2:
                    start = end.AddDays(-90);
                    break;
                case 3:
                    start = end.AddMonths(-6);
                    break;
                case 4:
                    start = end.AddMonths(-12);
                    break;
                default:
                    start = end.AddDays(-7);
                    break;
            }
            return start.ToString(RANGE_DATE_FORMAT) + RANGE_SEPARATOR + end.ToString(RANGE_DATE_FORMAT);
        }

        /// <summary>
        /// One end of a "start - end" range in the form the report calls send: index 0 gives the
        /// start of the first day, index 1 the end of the last day, both in UTC. Empty when the
        /// range has no such part.
        /// </summary>
        public string GetDateFormat(string dateRange, int index)
        {
            string[] parts = (dateRange ?? "").Split(new[] { RANGE_SEPARATOR }, StringSplitOptions.None);
            DateTime date;
            if (index < 0 || index >= parts.Length || !DateTime.TryParse(parts[index].Trim(), out date))
            {
                return "";
            }
            string time = index == 0 ? "'T'00:00:00.000'Z'" : "'T'23:59:59.999'Z'";
            return date.ToString("yyyy-MM-dd" + time, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A UTC date text in the given format, moved to the named time zone (the device's own when
        /// the name is unknown); "--" when the text is empty or no date.
        /// </summary>
        public string UtcStringToLocal(string value, string format, string timeZone)
        {
            DateTimeOffset date;
            if (string.IsNullOrWhiteSpace(value)
                || !(DateTimeOffset.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out date)
                     || DateTimeOffset.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.AssumeUniversal, out date)))
            {
                return "--";
            }
            TimeZoneInfo zone;
            try
            {
                zone = TimeZoneInfo.FindSystemTimeZoneById(timeZone);
            }
            catch (Exception)
            {
                zone = TimeZoneInfo.Local;
            }
            return TimeZoneInfo.ConvertTime(date, zone).ToString(format, CultureInfo.InvariantCulture);
        }

        public bool IsDateTimePassed(DateTimeOffset dateTime)
        {
            return dateTime < DateTimeOffset.Now;
        }

        /// <summary>
        /// The span from start to end in words, e.g. "2 days 3 hours 15 mins"; "--" when either
        /// text is no date or the end is not after the start.
        /// </summary>
        public string findDifference(string startDate, string endDate)
        {
            DateTimeOffset start, end;
            if (!DateTimeOffset.TryParse(startDate, out start) || !DateTimeOffset.TryParse(endDate, out end) || end <= start)
            {
                return "--";
            }
            TimeSpan span = end - start;
            List<string> parts = new List<string>();
            AddDurationPart(parts, span.Days, "day");
            AddDurationPart(parts, span.Hours, "hour");
            AddDurationPart(parts, span.Minutes, "min");
            return parts.Count == 0 ? "0 mins" : string.Join(" ", parts);
        }

        /// <summary>
        /// A duration given in minutes in words, e.g. 90 gives "1 hour 30 mins "; the trailing
        /// space is trimmed by the callers that need it.
        /// </summary>
        public static string GetDuration(int minutes)
        {
            List<string> parts = new List<string>();
            AddDurationPart(parts, minutes / 60, "hour");
            AddDurationPart(parts, minutes % 60, "min");
            return (parts.Count == 0 ? "0 mins" : string.Join(" ", parts)) + " ";
        }

        /// <summary>
        /// An assignment's duration: its session's own duration when set, else the span from start
        /// to end.
        /// </summary>
        public static string GetDurationData(Assignment assignment)
        {
            if (assignment.GlobalSettingsData != null && assignment.GlobalSettingsData.Product != null
                && assignment.GlobalSettingsData.Product.Duration > 0)
            {
                return GetDuration(assignment.GlobalSettingsData.Product.Duration).Trim();
            }
            return GetInstance().findDifference(assignment.StartAt.ToString(), assignment.EndAt.ToString());
        }

        static void AddDurationPart(List<string> parts, int value, string unit)
        {
            if (value > 0)
            {
                parts.Add(value + " " + unit + (value == 1 ? "" : "s"));
            }
        }

        /// <summary>
        /// Minutes left until the assignment starts; negative once its start has passed.
        /// </summary>
        public double GetCountDownStatus(Product product, Assignment assignment)
        {
            return (assignment.StartAt - DateTimeOffset.Now).TotalMinutes;
        }

        /// <summary>
        /// The ordinal of a number, e.g. 1 gives "1st", 12 gives "12th" and 22 gives "22nd".
        /// </summary>
        public static string GetOrdinality(int number)
        {
            return number + GetInstance().GetSuperscript(number);
        }

        /// <summary>
        /// The ordinal suffix of a number: "st", "nd", "rd" or "th" (11, 12 and 13 take "th").
        /// </summary>
        public string GetSuperscript(int number)
        {
            int lastTwo = Math.Abs(number) % 100;
            if (lastTwo >= 11 && lastTwo <= 13)
            {
                return "th";
            }
            switch (lastTwo % 10)
            {
                case 1:
                    return "st";
                case 2:
                    return "nd";
                case 3:
                    return "rd";
                default:
                    return "th";
            }
        }
    }
}
