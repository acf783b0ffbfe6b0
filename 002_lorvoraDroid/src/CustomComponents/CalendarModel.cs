/*
 * Holds the state of one calendar cell: position text, day-of-month text, whether the day has a
 * dot mark, and whether it is selected. Selection is the only field the calendar code changes
 * after a cell is built; the adapter and the fragment flip it as days are picked and months
 * change.
 */
using System;
namespace lorvora.Droid.CustomComponents
{
    public class CalendarModel
    {
        String mPos;
        /// <summary>
        /// An empty string marks a leading padding cell; the adapter disables such cells and the
        /// fragment's day parsing fails on them.
        /// </summary>
        String mDate;
        bool mMarked;
        bool selected = false;
 
        public String getPos() {
            return mPos;
        }

        public void setPos(String mPos)
        {
            this.mPos = mPos;
        }

        public String getDate()
        {
            return mDate;
        }

        public void setDate(String mDate)
        {
            this.mDate = mDate;
        }

        public bool getMarked()
        {
            return mMarked;
        }

        public void setMarked(bool mMarked)
        {
            this.mMarked = mMarked;
        }

        public bool isSelected()
        {
            return selected;
        }

        public void setSelected(bool selected)
        {
            this.selected = selected;
        }

        public CalendarModel(String pos, String date, bool marked, bool selected = false)
        {
            this.mPos = pos;
            this.mDate = date;
            this.mMarked = marked;
            this.selected = selected;
        }
    }
}
