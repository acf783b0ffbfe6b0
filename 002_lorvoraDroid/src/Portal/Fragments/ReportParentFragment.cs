/*
 * Hosts the assignment report screen: a date-range selector, a three-column grid of status counts,
 * and a child container that shows either the summary or one detail view. OnCreateView settles the
 * date range, storing a default when none is saved, then requests the status summary and places
 * the summary child tagged "AssignmentSummary". The summary answer is parsed into name and count
 * pairs for the grid, whose adapter gets this fragment as its listener. Picking a shelf item swaps
 * in a detail child tagged "AssignmentDetailsContent". Filter and date changes go to whichever
 * child the container holds, found by that tag, and a date change also fetches the counts again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.ViewModel;
using lorvora.Droid.Portal.Adapters;
using lorvora.Droid.Portal.Fragments.Reports;
using ZalnoFen;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace lorvora.Droid.Portal.Fragments
{
    public class ReportParentFragment : AndroidX.Fragment.App.Fragment, IShelfItemClickListener, RefreshFragmnet
    {
        private RecyclerView statusRecyclerView;
        /// <summary>
        /// _fragmentAllReports holds the summary child and _fragment holds the latest detail child.
        /// The routing methods cast these fields after the container's tag shows which one is
        /// displayed.
        /// </summary>
        private Fragment _fragmentAllReports, _fragment;
        private JsonSerializerSettings settingsJson;
        private TextView _date;
        private ImageView _dropdown;
        private ReportStatusAdapter _statusAdapter;
        private LinearLayout _NoSearchresult;
        private int _viewType, _selectedItem;
        private ScrollView scrollview;
        private FrameLayout frameLayout;
        /// <summary>
        /// Calendar choices read from resources and passed to the date dialog.
        /// </summary>
        private List<string> _listOfItems;
        private View view; 

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.fragment_assignment_status, container, false);
            scrollview = view.FindViewById<ScrollView>(Resource.Id.scrollview);
            _NoSearchresult = view.FindViewById<LinearLayout>(Resource.Id.NoSearchresult);
            _listOfItems = Resources.GetStringArray(Resource.Array.calender_list).ToList();
            _date = view.FindViewById<TextView>(Resource.Id.date);
            _dropdown = view.FindViewById<ImageView>(Resource.Id.dropdown);


            string dateText = Utils.GetStartEndDate();
            // With no saved range, preset 0 is formatted, shown and saved, so later reads of the
            // stored range find a value.
            if (String.IsNullOrEmpty(dateText))
            {
                _date.Text = CommonUtils.GetInstance().SetDateFormat(0);
                dateText = _date.Text;
                Utils.UpdateStartEndDate(_date.Text);
            }
            else
            {
                _date.Text = dateText;
            }


            // The date text and the arrow open the same picker.
            _date.Click += (a, c) =>
            {
                showDialogFragment();
            };
            _dropdown.Click += (a, c) =>
            {
                showDialogFragment();
            };
            _NoSearchresult.Visibility = ViewStates.Gone;
            // The views the count's answer fills are found before the fetch, which may answer at once.
            statusRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerview_assignment_status);
            frameLayout = view.FindViewById<FrameLayout>(Resource.Id.fragmentContainer);
            if (App.isLoggedIn)
            {
                if (Utils.Isconnected())
                {
                    // Index 0 and index 1 take the start date and the end date out of the one
                    // range string.
                    fetchData(CommonUtils.GetInstance().GetDateFormat(dateText, 0), CommonUtils.GetInstance().GetDateFormat(dateText, 1));
                }
                else
                {
                    Toast.MakeText(Context, Context.Resources.GetString(Resource.String.no_internet), ToastLength.Short).Show();
                }
            }
            settingsJson = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
            statusRecyclerView.NestedScrollingEnabled = false;
            // Three columns lay the status counts out as a grid.
            statusRecyclerView.SetLayoutManager(new GridLayoutManager(Context, 3));
            _fragmentAllReports = new AllReportsFragment(Context, this, _selectedItem);
            // RefreshAssignmentFragment and SelectedDate use this tag to tell which child is on
            // screen.
            ChildFragmentManager.BeginTransaction().Replace(Resource.Id.fragmentContainer, _fragmentAllReports, "AssignmentSummary").Commit();
            return view;
        }

        private void fetchData(string startdate, string enddate)
        {
            ReportStatusSummaryViewModel model = new ReportStatusSummaryViewModel();
            ReportStatusCommand command = new ReportStatusCommand
            {
                startDate = startdate,
                endDate = enddate,
                assignmentStatus = "",
                ActionType = ActionType.REPORTSTATUS,
                callbackListener = callBack,
            };
            model.Execute(command);
        }

        /// <summary>
        /// Any dialog already shown under the "dialog" tag is removed in the same transaction, so
        /// only one picker is open. The back-stack entry lets Back dismiss it. The picker gets this
        /// fragment and the calendar list.
        /// </summary>
        private void showDialogFragment()
        {
            FragmentTransaction fragmentTransaction = FragmentManager.BeginTransaction();
            Fragment prev = FragmentManager.FindFragmentByTag("dialog");
            if (prev != null)
            {
                fragmentTransaction.Remove(prev);
            }
            fragmentTransaction.AddToBackStack(null);
            DateDialogFragment fragment = DateDialogFragment.NewInstance(null, this, _listOfItems);
            fragment.Show(fragmentTransaction, "dialog");
        }

       

        /// <summary>
        /// On success, the "assignmentStatusSummary" object is taken out of the response and
        /// serialized back to text, and parseItem reads the sections array from that text.
        /// </summary>
        private void callBack(APIResponseStatus status, string data)
        {
            if (status == APIResponseStatus.SUCCESS)
            {
                var value = JObject.Parse(data)["assignmentStatusSummary"];
                string val = value.ToString();
                var sections = JObject.Parse(val)["sections"];
                string assignmentStatusObjStr = sections.ToString();
                List<ReportStatusSummary> reportStatuses = new List<ReportStatusSummary>();
                reportStatuses = parseItem(assignmentStatusObjStr, val);
                _statusAdapter = new ReportStatusAdapter(Context, reportStatuses);
                // The adapter gets this fragment as its refresh listener so it can call back into
                // it.
                _statusAdapter.SetRefreshListner(this);
                statusRecyclerView.SetAdapter(_statusAdapter);
                _NoSearchresult.Visibility = ViewStates.Gone;
                statusRecyclerView.Visibility = ViewStates.Visible;
                frameLayout.Visibility = ViewStates.Visible;
            }
            else
            {
                // On failure the grid and child container are hidden and the no-result panel is
                // shown. The toast appears only while the fragment is visible.
                _NoSearchresult.Visibility = ViewStates.Visible;
                statusRecyclerView.Visibility = ViewStates.Gone;
                frameLayout.Visibility = ViewStates.Gone;
                if (IsVisible)
                {
                    Toast.MakeText(Context, Context.Resources.GetString(Resource.String.failure_unexpected_err), ToastLength.Short).Show();
                }
            }
        }

        
        /// <summary>
        /// Reads its array from the second argument: the first array token in a depth-first walk
        /// whose JSON path contains "sections". This is a substring match, so a path such as
        /// "subsections" also qualifies, and First throws when no such array exists. Each object
        /// element becomes one entry holding its "name" and "count" values as strings. Other
        /// properties are ignored, and a missing one leaves its field unset. For example,
        /// {"sections":[{"name":"Late","count":4}]} gives one entry with name "Late" and count "4".
        /// </summary>
        public static List<ReportStatusSummary> parseItem(string value, string assignmentStatusSummary)
        {
            List<ReportStatusSummary> dataList = new List<ReportStatusSummary>();
            IEnumerable<JObject> dataArr = AllChildren(JObject.Parse(assignmentStatusSummary))
                                          .First(c => c.Type == JTokenType.Array && c.Path.Contains("sections"))
                                          .Children<JObject>();
            foreach (JObject dataObj in dataArr)
            {
                ReportStatusSummary data = new ReportStatusSummary();
                foreach (JProperty property in dataObj.Properties())
                {
                    if (property.Name.Equals("name"))
                    {
                        data.name = property.Value.ToString();

                    }
                    else if (property.Name.Equals("count"))
                    {
                        data.count = property.Value.ToString();
                    }
                }
                dataList.Add(data);
                data = null;
            }
            return dataList;
        }

        /// <summary>
        /// Yields every token below json in pre-order: each child, then all of that child's
        /// descendants, recursing once per nesting level. A property's value counts as its child,
        /// which is how the array under "sections" is reached.
        /// </summary>
        private static IEnumerable<JToken> AllChildren(JToken json)
        {
            foreach (var c in json.Children())
            {
                yield return c;
                foreach (var cc in AllChildren(c))
                {
                    yield return cc;
                }
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// viewType and the scroll view are passed to the new detail child. It goes on the back
        /// stack, so Back returns the container to the summary child.
        /// </summary>
        public void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            _viewType = viewType;
            _fragment = new ReportContentsFragment(Context, viewType, scrollview);
            ChildFragmentManager.BeginTransaction().Replace(Resource.Id.fragmentContainer, _fragment, "AssignmentDetailsContent").AddToBackStack(null).Commit();
        }

        public void RefreshAssignmentFragment(int selectedItem)
        {
            // The check uses the container's current child and its tag, but the call goes to the
            // stored field of that kind. With no child, or with another tag, nothing is refreshed.
            Fragment _currentFragment = ChildFragmentManager.FindFragmentById(Resource.Id.fragmentContainer);
            if (_currentFragment != null && _currentFragment.Tag == "AssignmentSummary")
            {
                ((AllReportsFragment)_fragmentAllReports).RefreshFilteredContent(selectedItem);
            }
            else if (_currentFragment != null && _currentFragment.Tag == "AssignmentDetailsContent")
            {
                ((ReportContentsFragment)_fragment).RefreshFilteredContent(selectedItem);
            }
        }

        /// <summary>
        /// Position -1 with a date means a custom range, shown exactly as given; any other position
        /// is a preset formatted by SetDateFormat. The range is saved before the new fetch, so
        /// children that read it afterwards get the same range.
        /// </summary>
        public void SelectedDate(int position, String date = null)
        {
            if (position == -1 && date != null)
            {
                _date.Text = date;
            }
            else
            {
                _date.Text = CommonUtils.GetInstance().SetDateFormat(position);
            }
            Utils.UpdateStartEndDate(_date.Text);
            fetchData(CommonUtils.GetInstance().GetDateFormat(_date.Text, 0), CommonUtils.GetInstance().GetDateFormat(_date.Text, 1));
            // After the counts are fetched again, the date change goes to whichever child is
            // shown, using the same tag check as RefreshAssignmentFragment.
            Fragment _currentFragment = ChildFragmentManager.FindFragmentById(Resource.Id.fragmentContainer);
            if (_currentFragment != null && _currentFragment.Tag == "AssignmentSummary")
            {
                ((AllReportsFragment)_fragmentAllReports).RefreshDateFilter(scrollview);
            }
            else if (_currentFragment != null && _currentFragment.Tag == "AssignmentDetailsContent")
            {
                ((ReportContentsFragment)_fragment).RefreshDateFilter();
            }
        }

    }
}
