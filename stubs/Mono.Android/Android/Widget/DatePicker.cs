// Stand-in (Mono.Android): Android.Widget.DatePicker, holding a date (month from 0).
using Android.Content;

namespace Android.Widget
{
    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context)
            : base(context)
        {
        }

        public int Year { get; private set; }

        public int Month { get; private set; }

        public int DayOfMonth { get; private set; }

        public long MinDate { get; set; }

        public long MaxDate { get; set; }

        /// <summary>
        /// Ignores MinDate and MaxDate, unlike Android, which clamps the date to them.
        /// </summary>
        public void UpdateDate(int year, int month, int dayOfMonth)
        {
            Year = year;
            Month = month;
            DayOfMonth = dayOfMonth;
        }

        public override string ToString()
        {
            return Year + "-" + (Month + 1).ToString("00") + "-" + DayOfMonth.ToString("00");
        }
    }
}
