/*
 * Switches a screen between its data view and a shared error area holding a progress bar,
 * network-error, general-error, no-data and free-text message panels. The constructor looks up
 * each panel in the given view and wires two clicks: the refresh button calls
 * IRefresh.FetchDataFromCloud, and the hint text runs the optional events action. Callers use
 * HandleAPILoad before a request and HanldeAPIResponse when it ends, or HandleGeneralMessage to
 * show a plain message instead. Each call overwrites only the visibilities it touches, so a panel
 * one method shows stays visible until a method that hides it runs.
 */
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Google.Android.Material.Snackbar;
using lorvora.Droid.Activities;
using lorvora.Droid.Adapters;
using lorvora.Droid.Fragments;
using static lorvora.Droid.Utils;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using System;


namespace lorvora.Droid.Helpers
{
    public class ErrorLayoutHandler
    {
        /// <summary>
        /// Optional action run when the hint text is tapped; when it is null the tap does nothing.
        /// </summary>
        Action openEvents;

        /// <summary>
        /// May be null; every method checks it before changing its visibility, so a screen with no
        /// separate data view still works.
        /// </summary>
        View _dataContainer;

        RelativeLayout _rootErrorContainer;

        ProgressBar _progressBar;

        LinearLayout _networkErrorContainer;

        LinearLayout _generalErrorContainer;

        LinearLayout _noDataErrorContainer;

        LinearLayout _commonErrorContainer;

        Button _refreshButton;

        TextView _interstedform;

        View interestedView;

        /// <summary>
        /// Target of the refresh button; a null value makes the button do nothing.
        /// </summary>
        IRefresh _refresh;

        TextView _titleView;


        /// <summary>
        /// view must contain every looked-up id. Click handlers are attached to the hint text and
        /// the refresh button right away, so if either is missing the constructor throws.
        /// </summary>
        public ErrorLayoutHandler(View view, View dataContainer, IRefresh refresh, Action events = null)
        {
            openEvents = events;

            _dataContainer = dataContainer;

            _rootErrorContainer = view.FindViewById<RelativeLayout>(Resource.Id.error_container_parent);

            _progressBar = view.FindViewById<ProgressBar>(Resource.Id.error_progressbar);

            _networkErrorContainer = view.FindViewById<LinearLayout>(Resource.Id.network_error_container);

            _generalErrorContainer = view.FindViewById<LinearLayout>(Resource.Id.general_error_container);

            _noDataErrorContainer = view.FindViewById<LinearLayout>(Resource.Id.no_data_container);

            _commonErrorContainer = view.FindViewById<LinearLayout>(Resource.Id.commonmessage_container);

            _titleView = view.FindViewById<TextView>(Resource.Id.title_view);
            
            _refreshButton = view.FindViewById<Button>(Resource.Id.refresh_button);

            _interstedform = view.FindViewById<TextView>(Resource.Id.coursesFahint);

            interestedView = view.FindViewById<View>(Resource.Id.textView6);
            
            _interstedform.Click += delegate
            {
                openEvents?.Invoke();
            };

            _refresh = refresh;

            _refreshButton.Click += delegate
            {
                _refresh?.FetchDataFromCloud();
            };
        }

        /// <summary>
        /// Hides the progress bar, then picks panels by status. SUCCESS without noData hides the
        /// whole error area and shows the data view. SUCCESS with noData shows the no-data panel
        /// but leaves the data view as it was. ERROR shows the general panel and INTERNAL_ERROR the
        /// network panel, each with the refresh button. Any other status only hides the progress
        /// bar. The free-text message panel is not changed here.
        /// </summary>
        public void HanldeAPIResponse(APIResponseStatus error, bool noData = false)
        {
            _progressBar.Visibility = ViewStates.Gone;
            switch (error)
            {
                case APIResponseStatus.SUCCESS:
                    ToggleButton(false);
                    if (noData)
                    {
                        _rootErrorContainer.Visibility = ViewStates.Visible;
                        _noDataErrorContainer.Visibility = ViewStates.Visible;
                        _generalErrorContainer.Visibility = ViewStates.Gone;
                        _networkErrorContainer.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        _rootErrorContainer.Visibility = ViewStates.Gone;
                        if (_dataContainer != null)
                        {
                            _dataContainer.Visibility = ViewStates.Visible;
                        }
                    }
                    break;
                case APIResponseStatus.ERROR:
                    _rootErrorContainer.Visibility = ViewStates.Visible;
                    _generalErrorContainer.Visibility = ViewStates.Visible;
                    _networkErrorContainer.Visibility = ViewStates.Gone;
                    _noDataErrorContainer.Visibility = ViewStates.Gone;
                    ToggleButton(true);
                    break;
                case APIResponseStatus.INTERNAL_ERROR:
                    _rootErrorContainer.Visibility = ViewStates.Visible;
                    _networkErrorContainer.Visibility = ViewStates.Visible;
                    _generalErrorContainer.Visibility = ViewStates.Gone;
                    _noDataErrorContainer.Visibility = ViewStates.Gone;
                    ToggleButton(true);
                    break;
            }
        }

        /// <summary>
        /// Shows the spinner inside the error area and hides the data view and the three status
        /// panels, so the spinner is the main thing visible while a request runs. The refresh
        /// button is hidden directly rather than through ToggleButton.
        /// </summary>
        public void HandleAPILoad()
        {
            _progressBar.Visibility = ViewStates.Visible;
            _rootErrorContainer.Visibility = ViewStates.Visible;
            _networkErrorContainer.Visibility = ViewStates.Gone;
            _generalErrorContainer.Visibility = ViewStates.Gone;
            _noDataErrorContainer.Visibility = ViewStates.Gone;
            _refreshButton.Visibility = ViewStates.Gone;
            if (_dataContainer != null)
            {
                _dataContainer.Visibility = ViewStates.Gone;
            }
        }

        private void ToggleButton(bool visible)
        {
            if(visible)
            {
                _refreshButton.Visibility = ViewStates.Visible;
            }
            else
            {
                _refreshButton.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Puts title in the free-text panel in place of the data view, and hides the spinner, the
        /// refresh button and the three status panels. title must not be null, since Contains is
        /// called on it.
        /// </summary>
        public void HandleGeneralMessage(string title)
        {
            if (_dataContainer != null)
            {
                _dataContainer.Visibility = ViewStates.Gone;
            }

            ToggleButton(false);

            _rootErrorContainer.Visibility = ViewStates.Visible;
            _progressBar.Visibility = ViewStates.Gone;
            _networkErrorContainer.Visibility = ViewStates.Gone;
            _generalErrorContainer.Visibility = ViewStates.Gone;
            _noDataErrorContainer.Visibility = ViewStates.Gone;
            _commonErrorContainer.Visibility = ViewStates.Visible;

            _titleView.Text = title;

            // Only these two spellings match: "My Dashboard" shows the extra view, but "DASHBOARD"
            // hides it.
            if (title.Contains("dashboard") || title.Contains("Dashboard"))
            {
                interestedView.Visibility = ViewStates.Visible;
            }
            else
            {
                interestedView.Visibility = ViewStates.Gone;
            }
        }
    }
}
