/*
 * Shows a month calendar as a grid of day cells. The user moves between months with buttons or
 * horizontal swipes, and a tapped day is reported to the host activity through ICalendarCallback.
 * OnCreateView finds the views, sets the current day, month and year from today, and then
 * SetCurrentEnv works out the weekday column of the 1st and builds a new CalendarAdapter over a
 * list made by GenerateItemsList. DateList is a single list that the fragment shares with the
 * adapter and rebuilds in place for each month. markToday, selectedMonth and selectedDate carry
 * the selection across month changes.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using ZalnoFen.offline;

namespace lorvora.Droid.CustomComponents.Calendar
{
    public class CalendarFragment : Fragment, View.IOnTouchListener, GestureDetector.IOnGestureListener
    {
        private DateTime Today;
        private List<CalendarModel> DateList;
        private int DateStartPosInMonth;
        private int mCurrentDay;
        private int mCurrentMonth;
        private int mCurrentYear;



        View mView;
        Context mContext;
        TextView mYearLable, mDateTitle;
        ImageButton mForwardButton, mPreviousButton;
        GridView mGridView;
        GestureDetector gestureDetector;
        CalendarAdapter mCalenderAdapter;

        /// <summary>
        /// The first adapter gets true. After that it is true only when a month change happens with
        /// no day picked, and InitializeViewAdapter resets it to false once it has been passed on.
        /// </summary>
        bool markToday = true;
        /// <summary>
        /// A value of -1 means no day has been picked. Only the month is stored, without the year,
        /// so a picked day shows as selected in that month of any year.
        /// </summary>
        int selectedMonth = -1;
        int selectedDate = -1;

        ICalendarCallback CalendarCallback;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base result is replaced at once by the inflated layout.
            mView = base.OnCreateView(inflater, container, savedInstanceState);
            mView = inflater.Inflate(Resource.Layout.offline_activity_calendar, container, false);

            mContext = this.Context;
            Today = DateTime.Now;
            markToday = true;
            DateList = new List<CalendarModel>();
            InitializeView();
            GetDateTime();
            // The order matters: InitializeView must find mDateTitle before GetDateTime writes the
            // title, and GetDateTime sets mCurrentYear, which SetCurrentEnv reads.
            SetCurrentEnv(Today.Month);
            return mView;
        }
        void InitializeViewAdapter(int DateStartPosInMonth, bool isThisMonth)
        {
            // GenerateItemsList runs before the new adapter is assigned, so inside it
            // mCalenderAdapter is still the previous one. On the first build selectedMonth is -1,
            // so the still-null adapter is never touched.
            mCalenderAdapter = new CalendarAdapter(mContext, GenerateItemsList(DateStartPosInMonth), isThisMonth, markToday);
            markToday = false;
            mGridView.Adapter = mCalenderAdapter;
        }
        /// <summary>
        /// Both thresholds are compared with MotionEvent distances in pixels and GestureDetector
        /// velocities in pixels per second.
        /// </summary>
        private static int SWIPE_THRESHOLD = 100;
        private static int SWIPE_VELOCITY_THRESHOLD = 100;
        private List<CalendarModel> GenerateItemsList(int dateStartPosInMonth)
        {
            // The list is cleared in place because the previous adapter holds this same list
            // object.
            DateList.Clear();
            string[] daysList = GetDatesOnMonth(mCurrentMonth, mCurrentYear);
            // Sunday is column 0. Example: a month starting on a Wednesday gets 3 blank cells, so
            // day 1 falls in the fourth column.
            for (int i = 0; i < dateStartPosInMonth; i++)
            {
                DateList.Add(new CalendarModel("", "", false, false));
            }
            // Only the length of the resource array is used; the labels come from i.
            for (int i = 1; i <= daysList.Length; i++)
            {
                // Each day is checked for assignments as midnight UTC of that date.
                DateTimeOffset dateOffset = new DateTimeOffset(new DateTime(mCurrentYear, mCurrentMonth, i, 00, 00, 00, DateTimeKind.Utc));
                CalendarModel model = new CalendarModel(i.ToString() ?? "", i.ToString() ?? "", IsDateNeedToBeMarked(dateOffset), (false));
                // Restores a previously picked day when its month is shown again.
                if (selectedMonth == mCurrentMonth && i == selectedDate)
                {
                    mCalenderAdapter.markToday = false;
                    model.setSelected(true);
                }

                DateList.Add(model);
            }
            return DateList;
        }
        bool IsDateNeedToBeMarked(DateTimeOffset dateTimeOffset)
        {
            return DBService.GetDB().IsDateHasAssignment(dateTimeOffset);
        }
        string[] GetDatesOnMonth(int mCurrentMonth, int mCurrentYear)
        {
            // Gives the number of days in the month through the length of a string array. An
            // unexpected month value falls back to the 30-day array.
            switch (mCurrentMonth)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    return mContext.Resources.GetStringArray(Resource.Array.month_31_days);
                case 4:
                case 6:
                case 9:
                case 11:
                    return mContext.Resources.GetStringArray(Resource.Array.month_30_days);
                case 2:
                    if (IsLeapYear(mCurrentYear))
                    {
                        return mContext.Resources.GetStringArray(Resource.Array.feb_29_days);
                    }
                    else
                    {
                        return mContext.Resources.GetStringArray(Resource.Array.feb_28_days);
                    }
            }
            return mContext.Resources.GetStringArray(Resource.Array.month_30_days);
        }
        /// <summary>
        /// Gregorian rule: years divisible by 4 are leap years, except centuries that are not
        /// divisible by 400. For example, 2000 is a leap year and 1900 is not.
        /// </summary>
        bool IsLeapYear(int y)
        {
            if (y % 4 == 0)
            {
                if (y % 100 != 0)
                {
                    return true;
                }
                else
                {
                    if (y % 400 == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }


        private void ForwardButtonClicked(object sender, EventArgs e)
        {
            NextMonth();
        }

        private void PreviousButtonClicked(object sender, EventArgs e)
        {
            PreviousMonth();
        }
        bool IsCurrentMonth()
        {
            // Compares only the month, not the year.
            return mCurrentMonth == Today.Month;
        }
        void GetDateTime()
        {
            mCurrentDay = Today.Day;
            mCurrentMonth = Today.Month;
            mCurrentYear = Today.Year;
            SetDateTitle(Today);
        }
        private void SetDateTitle(DateTime date)
        {
            // The title uses a two-digit day, the abbreviated month name and a two-digit year,
            // upper-cased, with the month name following the current culture.
            mDateTitle.Text = "Schedule for " + date.ToString("dd-MMM-yy").ToUpper();
        }
        void SetCurrentEnv(int mCurrentMonth)
        {
            DateTime today = DateTime.Now;
            // Builds the 1st of the shown month, replacing the DateTime.Now value above.
            today = new DateTime(mCurrentYear, mCurrentMonth, 1, 0, 0, 0, DateTimeKind.Utc);
            String startDay = today.DayOfWeek.ToString();
            // Enum names of DayOfWeek are English regardless of culture; each one maps to its
            // column from 0 (Sunday) to 6 (Saturday).
            if (startDay.Contains("Fri"))
            {
                DateStartPosInMonth = 5;
            }
            else if (startDay.Contains("Sat"))
            {
                DateStartPosInMonth = 6;
            }
            else if (startDay.Contains("Sunday"))
            {
                DateStartPosInMonth = 0;
            }
            else if (startDay.Contains("Mon"))
            {
                DateStartPosInMonth = 1;
            }
            else if (startDay.Contains("Tue"))
            {
                DateStartPosInMonth = 2;
            }
            else if (startDay.Contains("Wed"))
            {
                DateStartPosInMonth = 3;
            }
            else if (startDay.Contains("Thu"))
            {
                DateStartPosInMonth = 4;
            }
            string month = today.ToString("MMMM");
            mYearLable.Text = month + " " + mCurrentYear.ToString();
            InitializeViewAdapter(DateStartPosInMonth, IsCurrentMonth());
        }
        void InitializeView()
        {
            mYearLable = mView.FindViewById<TextView>(Resource.Id.mYearLable);
            mForwardButton = mView.FindViewById<ImageButton>(Resource.Id.mForwardBtn);
            mPreviousButton = mView.FindViewById<ImageButton>(Resource.Id.mPreviousBtn);
            mGridView = mView.FindViewById<GridView>(Resource.Id.mGridView);
            mDateTitle = mView.FindViewById<TextView>(Resource.Id.mDateTitle);
            mForwardButton.Click += ForwardButtonClicked;
            mPreviousButton.Click += PreviousButtonClicked;

            gestureDetector = new GestureDetector(this);
            mGridView.SetOnTouchListener(this);
            // On a tap, this clears the old selection, selects the tapped cell, redraws the grid,
            // records the month and day, updates the title and notifies the host. Any failure in
            // the second block ends the handler silently.
            mGridView.ItemClick += delegate (object sender, AdapterView.ItemClickEventArgs args)
            {
                try
                {
                    this.mCalenderAdapter.markToday = false;
                    // oldSelected can point past the end of a shorter list after a month change;
                    // the ArgumentOutOfRangeException this raises is swallowed.
                    if (mCalenderAdapter.oldSelected >= 0)
                    {
                        DateList[this.mCalenderAdapter.oldSelected].setSelected(false);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                }
                try
                {
                    mCalenderAdapter.oldSelected = args.Position;
                    DateList[args.Position].setSelected(true);
                    mCalenderAdapter.NotifyDataSetChanged();
                    selectedMonth = mCurrentMonth;
                    selectedDate = Convert.ToInt32(DateList[args.Position].getDate());

                    // The DateTime has an unspecified kind, and the zero offset hands the host
                    // midnight with a +00:00 offset.
                    DateTime date = new DateTime(mCurrentYear, mCurrentMonth, Convert.ToInt32(DateList[args.Position].getDate()));
                    DateTimeOffset dateOffset = new DateTimeOffset(date, TimeSpan.Zero);
                    SetDateTitle(date);
                    // CalendarCallback is assigned in OnActivityCreated, so it is null before that
                    // point.
                    this.CalendarCallback.OnDateSelected(dateOffset);
                }
                catch (Exception)
                {

                }
            };
        }

        bool GestureDetector.IOnGestureListener.OnDown(MotionEvent e)
        {
            return true;
        }

        /// <summary>
        /// A horizontal move needs |dx| greater than |dy|, and both the distance and the speed
        /// above 100. Example: dx = -150, dy = 20 and vx = -800 lead to OnSwipeLeft, which shows
        /// the next month.
        /// </summary>
        bool GestureDetector.IOnGestureListener.OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            bool result = false;
            try
            {
                float diffY = e2.GetY() - e1.GetY();
                float diffX = e2.GetX() - e1.GetX();

                if (Math.Abs(diffX) > Math.Abs(diffY))
                {
                    if (Math.Abs(diffX) > SWIPE_THRESHOLD && Math.Abs(velocityX) > SWIPE_VELOCITY_THRESHOLD)
                    {
                        if (diffX > 0)
                        {
                            this.OnSwipeRight();
                        }
                        else
                        {
                            this.OnSwipeLeft();
                        }
                        result = true;
                    }
                }
                else if (Math.Abs(diffY) > SWIPE_THRESHOLD && Math.Abs(velocityY) > SWIPE_VELOCITY_THRESHOLD)
                {

                    if (diffY > 0)
                    {
                        this.OnSwipeBottom();
                    }
                    else
                    {
                        this.OnSwipeTop();
                    }
                    result = true;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
        void OnSwipeTop()
        {

        }
        void OnSwipeBottom()
        {

        }
        void OnSwipeLeft()
        {
            NextMonth();
        }

        private void NextMonth()
        {
            // Today is auto-selected in the new month only while no day has been picked.
            markToday = selectedDate == -1;
            mCurrentMonth++;
            // Moving past December goes to January of the next year; the previous-month step wraps
            // the other way.
            if (mCurrentMonth >= 13)
            {
                mCurrentMonth = 1;
                mCurrentYear++;
            }
            SetCurrentEnv(mCurrentMonth);
        }

        void OnSwipeRight()
        {
            PreviousMonth();
        }

        private void PreviousMonth()
        {
            markToday = selectedDate == -1;
            mCurrentMonth--;
            if (mCurrentMonth < 1)
            {
                mCurrentMonth = 12;
                mCurrentYear--;
            }

            SetCurrentEnv(mCurrentMonth);
        }

        void GestureDetector.IOnGestureListener.OnLongPress(MotionEvent e)
        {

        }

        bool GestureDetector.IOnGestureListener.OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            return true;
        }

        void GestureDetector.IOnGestureListener.OnShowPress(MotionEvent e)
        {

        }

        bool GestureDetector.IOnGestureListener.OnSingleTapUp(MotionEvent e)
        {
            return true;
        }

        /// <summary>
        /// Returning false lets the GridView still handle its own touches and item clicks after the
        /// detector has seen the event.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            gestureDetector.OnTouchEvent(e);
            return false;
        }
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            // The host activity must implement ICalendarCallback, or this cast throws.
            CalendarCallback = (ICalendarCallback)Activity;
        }

        public interface ICalendarCallback
        {
            void OnDateSelected(DateTimeOffset date);
        }
    }
}
