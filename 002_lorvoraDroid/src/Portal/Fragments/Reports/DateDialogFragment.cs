/*
 * Lets the user pick a report date range, either from a preset list or as a custom start and end
 * date. Tapping a list item reports its position to RefreshFragmnet.SelectedDate with a null
 * value. Apply requires both dates with start not after end, then reports position -1 with "start
 * - end". Each date box opens a DatePickerFragment, bounded by the other box's date when that one
 * is filled. The picker's bounds travel through static fields, so the most recently created picker
 * decides them.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using lorvora.Droid.Portal.Adapters.Reports;

namespace lorvora.Droid.Portal.Fragments.Reports
{
    public class DateDialogFragment : DialogFragment
    {
        ListView _listView;
        TextView _apply;
        TextView _cancel;
        EditText _startDate;
        EditText _endDate;
        List<string> _listOfItems;
        /// <summary>
        /// Receives every selection; both the list and Apply report through its SelectedDate
        /// method.
        /// </summary>
        RefreshFragmnet _refreshFragmnet;
        bool small_screen;
        public DateDialogFragment(RefreshFragmnet refreshFragmnet, List<string> listOfItems)
        {
            _refreshFragmnet = refreshFragmnet;
            _listOfItems = listOfItems;
        }

        public static DateDialogFragment NewInstance(Bundle bundle, RefreshFragmnet refreshFragmnet, List<string> listOfItems)
        {
            return new DateDialogFragment(refreshFragmnet, listOfItems)
            {
                Arguments = bundle
            };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.reports_dialog, container, false);
            small_screen = Context.Resources.GetBoolean(Resource.Boolean.small_screen);
            _listView = view.FindViewById<ListView>(Resource.Id.list_view);
            _apply = view.FindViewById<TextView>(Resource.Id.Apply);
            _cancel = view.FindViewById<TextView>(Resource.Id.Cancel);
            _startDate = view.FindViewById<EditText>(Resource.Id.startDate);
            _endDate = view.FindViewById<EditText>(Resource.Id.endDate);
            // Date type 0 means no bound, 2 caps the start at the chosen end date, and 1 keeps the
            // end from going before the chosen start.
            _startDate.Click += (a, c) => {
                if (string.IsNullOrEmpty(_endDate.Text))
                {
                    showCalenderView(_startDate, 0);
                }
                else
                {
                    showCalenderView(_startDate, 2, _endDate.Text);
                }
               
            };
            _endDate.Click += (a, c) => {

                if (string.IsNullOrEmpty(_startDate.Text))
                {
                    showCalenderView(_endDate, 0);
                }
                else
                {
                    showCalenderView(_endDate, 1, _startDate.Text);
                }
               
            };
            _apply.Click += (a, c) => {
                if(string.IsNullOrEmpty(_startDate.Text) || string.IsNullOrEmpty(_endDate.Text))
                {
                    Toast.MakeText(Context, Resource.String.select_date_type, ToastLength.Short).Show();
                    return;
                }
                // Both texts were written with the "dd MMM yyyy" pattern and are parsed back with
                // the current culture. Equal dates pass, because only a start later than the end
                // is rejected.
                if(DateTime.Parse(_startDate.Text) > DateTime.Parse(_endDate.Text))
                {
                    Toast.MakeText(Context, Resource.String.invalid_select_date, ToastLength.Short).Show();
                    return;
                }
                string value = _startDate.Text + " - " + _endDate.Text;
                // Position -1 marks a custom range, while list items report their own positions of
                // 0 or more.
                _refreshFragmnet.SelectedDate(-1, value);
                Dialog.Dismiss();
            };
            _cancel.Click += (a, c) => {
                Dialog.Dismiss();
            };
            _listView.ChoiceMode = ChoiceMode.Single;
            _listView.Adapter = new DateDialogListAdapter(Context, _listOfItems);
            _listView.ItemClick += OnListItemClick;
            return view;
        }
        public void showCalenderView(EditText editTextView, int datetype, string previousdate = null)
        {
            var feedbackDate = DatePickerFragment.NewInstance(delegate (DateTime time)
            {
                editTextView.Background = null;
                // The chosen date is written in "dd MMM yyyy" form, the same text Apply parses
                // back.
                editTextView.Text = time.ToString("dd MMM yyyy");
            }, previousdate, datetype);
            feedbackDate.Show(FragmentManager, DatePickerFragment.TAG);
        }
        public override void OnResume()
        {
            base.OnResume();
            DisplayMetrics metrics = Resources.DisplayMetrics;
            // Get the height/width of the device
            int height, width;
            // Example: on a small screen that is 2000 px high and 1000 px wide, the dialog is 1300
            // by 950. Otherwise it is 1000 by 650.
            if (small_screen)
            {
                height = (int)(metrics.HeightPixels * 0.65f);
                width = (int)(metrics.WidthPixels * 0.95f);
            }
            else
            {
                height = (int)(metrics.HeightPixels * 0.5f);
                width = (int)(metrics.WidthPixels * 0.65f);
            }
            // Sized in OnResume, once the dialog's window exists, because the XML layout size
            // would otherwise apply.
            Dialog.Window.SetLayout(width, height);
        }

        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
           _refreshFragmnet.SelectedDate(e.Position,null);
            Dialog.Dismiss();
        }
    }
    public class DatePickerFragment : DialogFragment, Android.App.DatePickerDialog.IOnDateSetListener
    {
        /// <summary>
        /// Evaluates to "X:DATEPICKERFRAGMENT" and is the tag used when the picker is shown.
        /// </summary>
        public static readonly string TAG = "X:" + typeof(DatePickerFragment).Name.ToUpper();
        Action<DateTime> _dateSelectedHandler = delegate { };
        public static DateTime _previousDate;
        /// <summary>
        /// _Date and _dateType are static, so every picker instance shares them and each
        /// NewInstance call overwrites them.
        /// </summary>
        public static string _Date;
        public static int _dateType;
        public static DatePickerFragment NewInstance(Action<DateTime> onDateSelected, string date,int maxMinmum)
        {
            DatePickerFragment frag = new DatePickerFragment();
            _Date = date;
            _dateType = maxMinmum;
            frag._dateSelectedHandler = onDateSelected;
            return frag;
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            DateTime currently = DateTime.Now;
            // The picker opens on today. Android months run from 0, so Month - 1 is used here and
            // OnDateSet adds 1 back.
            Android.App.DatePickerDialog dialog = new Android.App.DatePickerDialog(Activity, this, currently.Year, currently.Month - 1, currently.Day);
            if(_dateType == 1)
            {
                if(!string.IsNullOrEmpty(_Date))
                 dialog.DatePicker.MinDate = (long)(DateTime.Parse(_Date) - new DateTime(1970, 1, 1)).TotalMilliseconds;
            }
            else if (_dateType == 2)
            {
                if (!string.IsNullOrEmpty(_Date))
                    dialog.DatePicker.MaxDate = (long)(DateTime.Parse(_Date) - new DateTime(1970, 1, 1)).TotalMilliseconds;
            }
            return dialog;
        }

        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            // The chosen date has no time part and is passed to the handler that the caller
            // supplied.
            DateTime selectedDate = new DateTime(year, monthOfYear + 1, dayOfMonth);
            _dateSelectedHandler(selectedDate);
        }

    }
}
