/*
 * Draws one month as grid cells from a list of CalendarModel, in which entries with an empty date
 * are leading padding cells. When isThisMonth is set, today's cell gets a circle and bold text. A
 * selected cell gets a white circle instead, and its position is written to oldSelected, which the
 * calendar fragment reads on the next tap to clear the old selection. While markToday is true,
 * binding today's cell also marks its model as selected, which changes the list it shares with the
 * fragment. A dot is shown for models that are marked.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using static Android.Views.View;
using Java.Lang;

namespace lorvora.Droid.CustomComponents.Calendar
{
    public class CalendarAdapter : BaseAdapter
    {
        Android.App.Activity curvedActivity;
        List<CalendarModel> datesList;
        /// <summary>
        /// Holds the position of the last selected cell that was bound. It is 0 until then, and the
        /// fragment also writes it when a cell is tapped.
        /// </summary>
        public int oldSelected{get;internal set; }
        public bool markToday { get; internal set; }
        bool isThisMonth;
        private Context mContext;
        public CalendarAdapter(Context context, List<CalendarModel> datesList, bool isThisMonth, bool markToday)
        {
            mContext = context;
            this.datesList = datesList;
            this.isThisMonth = isThisMonth;
            this.markToday = markToday;
            
        }
        public override int Count
        {
            get { return datesList.Count; }
        }
        /// <summary>
        /// GetItem and GetItemId return placeholders; the fragment reads models from its own list
        /// by position.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }
        public override long GetItemId(int position)
        {
            return 0;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            if (convertView == null)
            {
                convertView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.offline_gridview_calendar_item, parent, false);
            }
            CalendarModel model = datesList[position];
            TextView label = (TextView)convertView.FindViewById(Resource.Id.datelabel);
            ImageView bgImage = (ImageView)convertView.FindViewById(Resource.Id.bg_date);
            View markView = convertView.FindViewById(Resource.Id.mark);
            // Blank leading cells clear the label, circle and dot of a recycled view and return at once.
            if (model.getDate() == "")
            {
                convertView.Enabled = false;
                label.Text = "";
                bgImage.SetImageResource(0);
                markView.Visibility = ViewStates.Invisible;
                return convertView;
            }
            else
            {
                convertView.Enabled = true;
            }
            // Day labels are the strings "1" to "n", so the number compares directly with today's
            // day of the month.
            if (Convert.ToInt32(model.getDate()) == DateTime.Now.Day && isThisMonth)
            {
                bgImage.SetImageResource(Resource.Drawable.circle_draw);
                label.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);
            }

            if (Convert.ToInt32(model.getDate()) == DateTime.Now.Day && isThisMonth && markToday)
            {
                model.setSelected(true);
            }

            // Selection takes priority over today's style. Example: if today is the 15th and the
            // 20th is selected, the 20th gets the white circle and the 15th keeps the plain circle
            // in bold.
            if (model.isSelected())
            {
                oldSelected = position;
                bgImage.SetImageResource(Resource.Drawable.white_circle_draw);
                label.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);
            }
            else if (Convert.ToInt32(model.getDate()) == DateTime.Now.Day && isThisMonth)
            {
                bgImage.SetImageResource(Resource.Drawable.circle_draw);
                label.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);
            }
            else
            {
                // Clears the image and the bold style left by a recycled view.
                bgImage.SetImageResource(0);
                label.SetTypeface(null, Android.Graphics.TypefaceStyle.Normal);
            }
            markView.Visibility = model.getMarked() ? ViewStates.Visible : ViewStates.Invisible;

            label.Text = model.getDate();

            return convertView;
        }

    }
}
