/*
 * Static helpers shared by the Android screens: they turn status strings from CommonUtils into
 * button labels, pill colours and icons, build alert and list dialogs on an Activity, keep small
 * settings in SharedPreferences, and start or stop the download service. Most display helpers
 * first ask CommonUtils or AssignmentHelper for a status key and then switch on that key, so a key
 * with no case usually leaves the view's text or style as it was. Dialog helpers check that the
 * Activity is not finishing or destroyed before building anything, and only log otherwise. One
 * static ProgressDialog is opened by ShowProgressDialog and closed by CancelProgressDialog, and
 * ShareCourseCertificate closes it before it shares. Offline files live under the folder from
 * StoragePath, which both logout cleanup and user-switch cleanup pass to CommonUtils.
 */
using System;

using Android.App;
using Android.Content;
using Android.Net;
using Android.Graphics;
using Android.Gms.Auth.Api.Credentials;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using ZalnoFen;
using ZalnoFen.Helper;
using System.Collections.Generic;
using ZalnoFen.offline;
using ZalnoFen.Model.Coursedetails;
using Plugin.Connectivity;
using Com.Sellelio.Consumer.Sdk;
using lorvora.Droid.Helpers.Download;
using Android.Gms.Common.Apis;
using Android.Gms.Auth.Api;
using Android.Gms.Auth.Api.Phone;
using Android.Text;
using System.IO;
using Android.OS;

using AndroidX.Core.Content;
using AndroidX.Core.App;
using Newtonsoft.Json;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using Home = ZalnoFen.Model.Home;
using ZalnoFen.offline;
using Plugin.Connectivity;
using lorvora.Droid;
using lorvora.Droid.Helpers;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Adapters;

namespace lorvora.Droid
{
    /// <summary>
    /// Holds no state apart from the progress field. Every member is static and reaches Android
    /// either through Application.Context or through the Context passed in, so any helper that
    /// touches views must run on the UI thread.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Taps on a card, numbered as the adapters and IPCBaseFragment read them.
        /// </summary>
        public enum ClickType
        {
            /// <summary>
            /// RowContent and FavouriteToggleClick use literal numbers, while the other members
            /// take their values from CommonUtils and Interface constants. A handler that compares
            /// against those constants and one that compares against this enum therefore see the
            /// same number for the same tap.
            /// </summary>
            RowContent = 0,
            Read = CommonUtils.VIEW_START_COURSE,
            CardContent = CommonUtils.VIEW_START_DETAILS,
            FavouriteToggleClick = 4,
            Download = Interface.ItemViewType.DOWNLOAD_CLICKED,
            CancelClick = Interface.ItemViewType.DOWNLOAD_CANCEL_CLICKED
        }

        public enum FragmentType
        {
            COURSE,
            STUDENT,
            DEPARTMENT,
            INSTRUCTOR
        }

        public enum AccountItemClicked
        {
            LINK,
            SET_ACTIVE_ACCOUNT,
            LOGIN,
            MANAGE_ACCOUNT
        }
        public enum SettingsItemClicked
        {
            LOGOUT,
            CHANGEPASSWORD,
            WEBLINKS
        }
        public enum ReportStatusType
        {
            TOTAL_ASSIGNMENTS,
            COMPLETED,
            INCOMPLETE
        }
        public enum SetDateFilter
        {
            Default,
            MINIMUMDATE,
            MAXIMUMDATE
        }
        /// <summary>
        /// Single slot for the spinner opened by ShowProgressDialog. A second call replaces the
        /// reference, so CancelProgressDialog can only close the most recently opened spinner.
        /// </summary>
        private static ProgressDialog progress;
        /// <summary>
        /// Asks ConnectivityManager for the active network. When there is none, ActiveNetworkInfo
        /// is null and the null-coalescing operator falls back to false, so having no network at
        /// all reads as disconnected instead of throwing.
        /// </summary>
        public static bool Isconnected()
        {
            var connection = (ConnectivityManager)Application.Context.GetSystemService(Android.Content.Context.ConnectivityService);
            return connection.ActiveNetworkInfo?.IsConnected ?? false;
        }
        /// <summary>
        /// Scales by the screen density and casts, which truncates toward zero. For example, 10 dp
        /// at density 2.625 gives 26.25, returned as 26. At density 1 the input comes back
        /// unchanged.
        /// </summary>
        public static int DpToPixels(int dp)
        {
            return (int)(dp * Application.Context.Resources.DisplayMetrics.Density);
        }
        /// <summary>
        /// Hides the keyboard through the view's window token, so the view must be attached to a
        /// window. The application context is enough to reach the input method service.
        /// </summary>
        public static void HideKeyboard (View pView)
        {
            InputMethodManager imm = (InputMethodManager) Application.Context.GetSystemService(Android.Content.Context.InputMethodService);
            imm.HideSoftInputFromWindow(pView.WindowToken, HideSoftInputFlags.None);
        }
        /// <summary>
        /// Maps each enrollment tab to its title string. Any tab other than Open, Enrolled and
        /// Waitlisted falls to the default branch and gets the tab_contents string.
        /// </summary>
        internal static string GetEnrollmentTabName(EnrollmentAssignmentTabs enrollmentAssignmentTab, Context _context)
        {
            switch (enrollmentAssignmentTab)
            {
                case EnrollmentAssignmentTabs.Open:
                    return _context.GetString(Resource.String.tab_dashboard);

                case EnrollmentAssignmentTabs.Enrolled:
                    return _context.GetString(Resource.String.tab_overview);

                case EnrollmentAssignmentTabs.Waitlisted:
                    return _context.GetString(Resource.String.tab_details);

                default:
                    return _context.GetString(Resource.String.tab_contents);
            }
        }
        /// <summary>
        /// The request is posted to the view's message queue, so it runs after the current layout
        /// pass, when the view can take input. A null view does nothing because of the
        /// null-conditional call.
        /// </summary>
        public static void ShowKeyboard(View pView)
        {
            pView?.Post(new Java.Lang.Runnable(() =>
            {
                InputMethodManager imm = (InputMethodManager)Application.Context.GetSystemService(Android.Content.Context.InputMethodService);
                imm.ShowSoftInput(pView, ShowFlags.None);
            }));
        }
        /// <summary>
        /// Uses the connectivity plugin instead of ConnectivityManager. If the plugin throws, the
        /// message is written to the console and the property reports false, so callers always get
        /// a plain boolean.
        /// </summary>
        public static bool IsNetworkAvailable
        {
            get
            {
                try
                {
                    return CrossConnectivity.Current.IsConnected;
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Builds an alert with one action button and an optional Cancel button. The context must
        /// be an Activity: the as-cast gives null for any other Context, and the IsFinishing check
        /// would then throw. When the context is null, or the activity is finishing or destroyed,
        /// only a console line is written.
        /// </summary>
        public static void ShowDialog(Context context, string header, string message, string button_text, bool finishActivity = false, bool showImage = true, bool cancelable = true, Action onAction = null, bool showCancelButton = false, bool installZoom = false)
        {
            AlertDialog alert;
            if (context != null)
            {
                // A dialog shown on a finishing or destroyed activity fails with a bad window
                // token, so both states are checked before the builder is touched.
                if ((context as Activity).IsFinishing || ((context as Activity).IsDestroyed))
                {
                    System.Console.WriteLine("CONTEXT_NOT_AVaILABLE" + context);
                }
                else
                {
                   
                        // The dialog is created first and then set up through AlertDialog setters,
                        // so the button handlers below can capture alert and dismiss it
                        // themselves.
                        var builder = new AlertDialog.Builder(context);
                        alert = builder.Create();
                        alert.SetTitle(header);
                        alert.SetCancelable(cancelable);
                        alert.SetMessage(message);
                        if (showImage)
                            alert.SetIcon(Resource.Drawable.icon);

                        // The action button runs onAction first. Then, when installZoom is set, it
                        // opens a store listing. It then dismisses and, if asked, finishes the
                        // activity, so the callback still runs while the activity is alive.
                        alert.SetButton(button_text, (c, ev) =>
                        {
                            if (onAction != null)
                            {
                                onAction();
                            }
                            if (installZoom)
                            {
                                const string LISTING_URL = "https://play.google.com/store/apps/details?id=us.zoom.videomeetings";
                                Intent openAppStoreIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(LISTING_URL));
                                // SetPackage limits the view intent to the store app. If no
                                // activity in that package can handle it, StartActivity throws
                                // ActivityNotFoundException inside this click handler.
                                openAppStoreIntent.SetPackage("com.android.vending");
                                context.StartActivity(openAppStoreIntent);
                            }
                            // Dismissing before Finish keeps the dialog from staying attached to
                            // the window of an activity that is going away.
                            alert.Dismiss();
                            if (finishActivity)
                            {
                                if (context != null)
                                {
                                    (context as Activity).Finish();
                                }
                            }
                        });

                        // The Cancel label is a fixed English string. This button only dismisses
                        // and, if asked, finishes the activity. It never runs onAction.
                        if (showCancelButton)
                        {
                            alert.SetButton2("CANCEL", (c, ev) =>
                            {
                                alert.Dismiss();
                                if (finishActivity)
                                {
                                    if (context != null)
                                    {
                                        (context as Activity).Finish();
                                    }
                                }
                            });
                        }

                        alert.Show();
                  
                   
                }
            }
            else
            {
                System.Console.WriteLine("CONTEXT_NOT_AVaILABLE" + context);

            }
        }




        /// <summary>
        /// Two-button variant. Passing null for positiveButton or NegativeButton leaves that button
        /// out, so a caller can show just one of them. Only the positive button honours
        /// finishActivity. The negative one runs negativeAction and dismisses. The same Activity
        /// precondition and finishing check as ShowDialog apply, and no icon is shown when
        /// showImage is false.
        /// </summary>
        public static void ShowGenDialog(Context context, string header, string message, string positiveButton = "OK", string NegativeButton = "CANCEL",bool finishActivity = false, bool showImage = true, bool cancelable = true, Action positiveAction = null, Action negativeAction = null)
        {
            AlertDialog alert;
            if (context != null)
            {
                if ((context as Activity).IsFinishing || ((context as Activity).IsDestroyed))
                {
                    System.Console.WriteLine("CONTEXT_NOT_AVaILABLE" + context);
                }
                else
                {


                    var builder = new AlertDialog.Builder(context);
                    alert = builder.Create();
                    alert.SetTitle(header);
                    alert.SetCancelable(cancelable);
                    alert.SetMessage(message);
                    if (showImage)
                        alert.SetIcon(Resource.Drawable.icon);
                     if (positiveButton != null) {
                        alert.SetButton(positiveButton, (c, ev) =>
                        {
                            if (positiveAction != null)
                            {
                                positiveAction();
                            }
                            alert.Dismiss();
                            if (finishActivity)
                            {
                                if (context != null)
                                {
                                    (context as Activity).Finish();
                                }
                            }
                        });
                    }
                    // The negative handler runs its callback before Dismiss, matching the order of
                    // the positive handler, but it never finishes the activity whatever
                    // finishActivity says.
                    if (NegativeButton!=null) { 
                        alert.SetButton2(NegativeButton, (c, ev) =>
                        {
                            if (negativeAction != null)
                            {
                                negativeAction();
                            }
                            alert.Dismiss();
                        });
                    }
                    alert.Show();


                }
            }
            else
            {
                System.Console.WriteLine("CONTEXT_NOT_AVaILABLE" + context);

            }
        }
        /// <summary>
        /// Only the exact upper-case text INCOMPLETE gives the not-completed label. Any other
        /// status, including null or a different letter case, sends completedDate through
        /// StringToDateFormat to become a local date.
        /// </summary>
        internal static string getCompletedDate(Context _context, string status, string completedDate)
        {
            if (status == "INCOMPLETE")
            {
                return _context.Resources.GetString(Resource.String.not_completed);
            }
            else
            {
                return StringToDateFormat(_context, completedDate);
            }
        }
        /// <summary>
        /// Picks the lock, completed or play icon for one activity row. The lock is set first, so
        /// the view never keeps an icon from a recycled row. An assignment with exactly one
        /// activity whose product status counts as completed gets the completed icon and returns at
        /// once, and the rules below are skipped.
        /// </summary>
        internal static void SetIconImage(Context context, ActivityAssignment activity, ImageView tickImage, bool nonSurveyActivitiesPriorOver, Assignment assignment, ActivityType _ActivityType)
        {
            tickImage.SetImageDrawable(ContextCompat.GetDrawable(context, Resource.Drawable.ic_lock));
            if (assignment.AssignmentActivity.Count == 1 && CommonUtils.GetInstance().IsCourseCompleted(activity.ProductStatus))
            {
                tickImage.SetImageDrawable(ContextCompat.GetDrawable(context, Resource.Drawable.ic_completed_alternate));
                return;
            }
            else if (((string.Equals(activity.ProductType, "classroom") || string.Equals(activity.ProductType, "webinar")) && CommonUtils.GetInstance().IsCourseCompleted(activity.courseStatus)) ||
                     (!string.Equals(activity.ProductType, "classroom") && !string.Equals(activity.ProductType, "webinar") && _ActivityType != ActivityType.SURVEY
                      && CommonUtils.GetInstance().IsCourseCompleted(activity.Status)
                     || (_ActivityType == ActivityType.SURVEY && CommonUtils.GetInstance().IsInstructorFeedbacksCompleted(activity.AssignmentSurveyActivity) && assignment != null)))
            {
                // This branch is reached in three ways. The first is a classroom or webinar whose
                // courseStatus counts as completed. The second is any other non-survey product
                // whose Status counts as completed. The third is a survey whose instructor
                // feedbacks are all done. Because && binds tighter than ||, the survey case is
                // tested apart from the product-type tests.
                tickImage.SetImageDrawable(ContextCompat.GetDrawable(context, Resource.Drawable.ic_completed_alternate));
            }
            else if (nonSurveyActivitiesPriorOver)
            {
                // The row is not completed and nonSurveyActivitiesPriorOver is true, so it stays
                // locked. Only when that flag is false does the row get the play icon below.
                tickImage.SetImageDrawable(ContextCompat.GetDrawable(context, Resource.Drawable.ic_lock));
            }
            else
            {
                tickImage.SetImageDrawable(ContextCompat.GetDrawable(context, Resource.Drawable.ic_play));
            }
        }
        /// <summary>
        /// Creates a new modal spinner on each call and stores it in the shared field.
        /// SetCancelable(false) means the back key cannot close it, so every path that opens one
        /// must reach CancelProgressDialog, either directly or through ShareCourseCertificate.
        /// </summary>
        public static void ShowProgressDialog(Context context, string message)
        {
            progress = new ProgressDialog(context);
            progress.Indeterminate = true;
            progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            progress.SetMessage(message);
            progress.SetCancelable(false);
            progress.Show();
        }
        /// <summary>
        /// Does nothing when no spinner was ever opened or the current one is already hidden, so
        /// callers can run it on every exit path. The field keeps its reference afterwards.
        /// </summary>
        public static void CancelProgressDialog()
        {
            if (progress != null && progress.IsShowing)
            {
                progress.Cancel();
            }
        }

        /// <summary>
        /// Base64-decodes the input, reads the bytes as UTF-8 and returns the text after the first
        /// id: marker, up to any second marker. For decoded text "user id:42" the split gives "user
        /// " and "42", and "42" is returned. Text without the marker makes the split return one
        /// element, so indexing [1] throws IndexOutOfRangeException. Input that is not Base64
        /// throws FormatException.
        /// </summary>
        public static string Decrytusername(string userid)
        {
            byte[] data = Convert.FromBase64String(userid);
            return System.Text.RegularExpressions.Regex.Split(System.Text.Encoding.UTF8.GetString(data), "id:")[1];
        }

       


        /// <summary>
        /// Returns the app-specific external files folder plus a hidden subfolder, ending in a
        /// slash, so callers can append names directly. A null context returns an empty string, and
        /// StorageCertificatePath then yields the bare relative text "Certificates/".
        /// </summary>
        public static string StoragePath(Context _context)
        {
            if (_context == null)
            {
                return "";
            }
            else
            {
                return _context.GetExternalFilesDir(null).AbsolutePath + "/.ipchealth/";
            }
        }

        public static string StorageCertificatePath(Context _context)
        {
            return StoragePath(_context) + "Certificates/";
        }

        /// <summary>
        /// All three date helpers convert a UTC string to the zone named by the time_zone resource,
        /// so changing that resource moves every displayed date. This one keeps only the day, the
        /// short month name and a two-digit year.
        /// </summary>
        public static string StringToDateFormat(Context context, string value)
        {
            return CommonUtils.GetInstance().UtcStringToLocal(value, "dd-MMM-yy", context.Resources.GetString(Resource.String.time_zone));
        }

        /// <summary>
        /// Uses exactly the same pattern as StringToDateTimeFormat, so both return identical text
        /// for the same input.
        /// </summary>
        public static string StringToDateFormatWebinarClassroom(Context context, string value)
        {
            return CommonUtils.GetInstance().UtcStringToLocal(value, "dd-MMM-yy hh:mm tt", context.Resources.GetString(Resource.String.time_zone));
        }

        public static string StringToDateTimeFormat(Context context, string value)
        {
            return CommonUtils.GetInstance().UtcStringToLocal(value, "dd-MMM-yy hh:mm tt", context.Resources.GetString(Resource.String.time_zone));
        }
        /// <summary>
        /// The button is hidden outright when the earlier non-survey activities are not over or
        /// there is no assignment. Otherwise CommonUtils picks the status key, SetButtonProperties
        /// changes only the text because avoidThemeChange is true, and a details key hides the
        /// button as well.
        /// </summary>
        internal static void SetActivityActionButton(Context context, ActivityAssignment activity, Button actionButton, Assignment _assignment, bool nonSurveyActivitiesPriorOver, ActivityType activityType)
        {
            if (!nonSurveyActivitiesPriorOver || _assignment == null)
            {
                actionButton.Visibility = ViewStates.Gone;
                return;
            }

            string activityButtonStatus = CommonUtils.GetInstance().GetActivityButtonStatus(activity, _assignment, activityType);
            SetButtonProperties(context, actionButton, activityButtonStatus, avoidThemeChange: true);
            actionButton.Visibility = activityButtonStatus.Equals("details") ? ViewStates.Gone : ViewStates.Visible;
        }
        /// <summary>
        /// The status key comes from the enrollment alone. A details key hides the button, and
        /// every other key shows it with the label and theme from SetButtonProperties.
        /// </summary>
        public static void ManageEnrollButtonStatusAndVisibility(Home.Enrolments enrolments, Context context, Button button, bool themeTwo = false, bool futureAssignment = false)
        {
            string assignmentStatus = CommonUtils.GetInstance().GetEnrollButtonStatus(enrolments);
            SetButtonProperties(context, button, assignmentStatus, themeTwo);
            button.Visibility = assignmentStatus.Equals("details") ? ViewStates.Gone : ViewStates.Visible;
        }

        /// <summary>
        /// A future assignment is forced to the details label without asking CommonUtils. Unlike
        /// the enrollment and activity helpers, this overload never changes the button's
        /// visibility, so a details button stays shown here.
        /// </summary>
        public static void GetButtonStatus(Assignment assignment, Context context, Button button, bool themeTwo = false, bool futureAssignment = false)
        {
            if (futureAssignment)
            {
                SetButtonProperties(context, button, "details", themeTwo);
                return;
            }
            string assignmentStatus = CommonUtils.GetInstance().GetButtonStatus(assignment);
            SetButtonProperties(context, button, assignmentStatus, themeTwo);
        }

        /// <summary>
        /// With isRoundedButton true, the label is themed through SetButtonProperties. With false,
        /// SetButtonPropertiesExplore sets only the text and leaves colour and background
        /// untouched.
        /// </summary>
        public static void GetButtonStatus(Home.Product product, Context context, Button button, bool themeTwo = false, bool isRoundedButton = true)
        {
            string assignmentStatus = CommonUtils.GetInstance().GetButtonStatus(product);

            if (isRoundedButton)
            {
                SetButtonProperties(context, button, assignmentStatus, themeTwo);
            }
            else
            {
                SetButtonPropertiesExplore(context, button, assignmentStatus, isRoundedButton);
            }

        }

        /// <summary>
        /// Covers the nine play, progress and info keys only. Enrollment keys such as enroll or
        /// waitlist, and any key not listed, match no case, so the button keeps whatever text it
        /// had before.
        /// </summary>
        private static void SetButtonPropertiesExplore(Context context, Button button, string status, bool isRoundedButton = true)
        {

            switch (status)
            {
                case "join":
                    button.Text = context.Resources.GetString(Resource.String.btn_join);
                    break;
                case "play":
                    button.Text = context.Resources.GetString(Resource.String.btn_play);
                    break;
                case "start":
                    button.Text = context.Resources.GetString(Resource.String.btn_start);
                    break;
                case "read":
                    button.Text = context.Resources.GetString(Resource.String.btn_read);
                    break;
                case "resume":
                    button.Text = context.Resources.GetString(Resource.String.btn_resume);
                    break;
                case "retry":
                    button.Text = context.Resources.GetString(Resource.String.btn_retry);
                    break;
                case "review":
                    button.Text = context.Resources.GetString(Resource.String.btn_review);
                    break;
                case "overdue":
                    button.Text = context.Resources.GetString(Resource.String.btn_overdue);
                    break;
                case "details":
                    button.Text = context.Resources.GetString(Resource.String.btn_info);
                    break;
            }
        }



        /// <summary>
        /// Turns a status key into its localized label. A key with no case leaves statusText empty,
        /// so the button ends up blank rather than keeping its old text. Styling then depends on
        /// two flags: avoidThemeChange sets only the text, themeTwo recolours the text and keeps
        /// the background, and otherwise the standard button drawable becomes the background.
        /// </summary>
        public static void SetButtonProperties(Context context, Button button, string status, bool themeTwo = false, bool freeCourse = false, bool avoidThemeChange = false)
        {
            var statusText = "";

            switch (status)
            {
                case "join":
                    statusText = context.Resources.GetString(Resource.String.btn_join);
                    break;
                case "play":
                    statusText = context.Resources.GetString(Resource.String.btn_play);
                    break;
                case "start":
                    statusText = context.Resources.GetString(Resource.String.btn_start);
                    break;
                case "read":
                    statusText = context.Resources.GetString(Resource.String.btn_read);
                    break;
                case "resume": statusText = context.Resources.GetString(Resource.String.btn_resume);
                    break;
                case "retry": statusText = context.Resources.GetString(Resource.String.btn_retry);
                    break;
                case "review": statusText = context.Resources.GetString(Resource.String.btn_review);
                    break;
                case "overdue": statusText = context.Resources.GetString(Resource.String.btn_overdue);
                    break;
                case "details": statusText = context.Resources.GetString(Resource.String.btn_info);
                    break;
                case "enroll": statusText = context.Resources.GetString(Resource.String.btn_enroll);
                    break;
                case "waitlist": statusText = context.Resources.GetString(Resource.String.btn_waitlist);
                    break;
                case "unenroll": statusText = context.Resources.GetString(Resource.String.btn_unenroll);
                    break;
                case "leaveWaitlist": statusText = context.Resources.GetString(Resource.String.btn_leavewaitlist);
                    break;
                case "submit": statusText = context.Resources.GetString(Resource.String.btn_submit);
                    break;
            }

            if (!avoidThemeChange)
            {
                if (themeTwo)
                {
                    button.Text = statusText;
                    button.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.iroad)));
                }
                else
                {
                    button.Text = statusText;
                    button.SetBackgroundResource(Resource.Drawable.button);
                }
            } else
            {
                button.Text = statusText;
            }
        }


        /// <summary>
        /// Returns the stored date-filter text from the DateFilter preferences. It is an empty
        /// string when nothing was saved or after ClearDatePreference.
        /// </summary>
        public static string GetStartEndDate()
        {
            ISharedPreferences DateStartEndPref = Application.Context.GetSharedPreferences("DateFilter", FileCreationMode.Private);
            return DateStartEndPref.GetString("Date", "");
        }

        /// <summary>
        /// Apply updates the in-memory preferences at once and writes to disk in the background, so
        /// a following GetStartEndDate already sees the new value.
        /// </summary>
        public static void UpdateStartEndDate(string date)
        {
            ISharedPreferences DateStartEndPref = Application.Context.GetSharedPreferences("DateFilter", FileCreationMode.Private);
            ISharedPreferencesEditor idEditor = DateStartEndPref.Edit();
            idEditor.PutString("Date", date);
            idEditor.Apply();
        }

        /// <summary>
        /// Stores the index of the selected report. GetReportPreference returns 0 when nothing is
        /// stored, so index 0 also serves as the default.
        /// </summary>
        public static void UpdateReportPreference(int pos)
        {
            ISharedPreferences selectedPref = Application.Context.GetSharedPreferences("ReportInfo", FileCreationMode.Private);
            ISharedPreferencesEditor idEditor = selectedPref.Edit();
            idEditor.PutInt("ReportSelected", pos);
            idEditor.Apply();
        }

        public static int GetReportPreference()
        {
            ISharedPreferences selectedPref = Application.Context.GetSharedPreferences("ReportInfo", FileCreationMode.Private);
            return selectedPref.GetInt("ReportSelected", 0);
        }
        /// <summary>
        /// Clears every key in the ReportInfo file, not only ReportSelected. Commit writes
        /// synchronously, unlike the Apply used when saving.
        /// </summary>
        public static void ClearReportPreference()
        {
            ISharedPreferences reportinfo = Application.Context.GetSharedPreferences("ReportInfo", FileCreationMode.Private);
            ISharedPreferencesEditor idEditor = reportinfo.Edit();
            idEditor.Clear();
            idEditor.Commit();
        }

        /// <summary>
        /// Does the same as ClearReportPreference for the DateFilter file. After it runs,
        /// GetStartEndDate returns an empty string.
        /// </summary>
        public static void ClearDatePreference()
        {
            ISharedPreferences dateinfo = Application.Context.GetSharedPreferences("DateFilter", FileCreationMode.Private);
            ISharedPreferencesEditor idEditor = dateinfo.Edit();
            idEditor.Clear();
            idEditor.Commit();
        }

        /// <summary>
        /// Moves focus between single-character code boxes based on the new text length. Typing one
        /// character (length 1) moves on to next, and deleting it (length 0) moves back to
        /// previous. Other lengths, or a null neighbour, leave focus where it is, so the first and
        /// last boxes can pass null.
        /// </summary>
        public static void ChangeOtpFocus(int length, EditText previous, EditText next)
        {
            if (length == 1)
            {
                if (next != null)
                {
                    next.RequestFocus();
                }
            }
            else if (length == 0)
            {
                if (previous != null)
                {
                    previous.RequestFocus();
                }
            }
        }

        /// <summary>
        /// Saves the dashboard tab index under the Const preference keys. Calling it without an
        /// argument resets the selection to the first tab.
        /// </summary>
        public static void HandleDashboardTabSelection(int position = 0)
        {
            ISharedPreferences DashTabPreference = Application.Context.GetSharedPreferences(Const.DASH_TAB_PREFERENCE, FileCreationMode.Private);
            ISharedPreferencesEditor prefEditor = DashTabPreference.Edit();
            prefEditor.PutInt(Const.DASH_SELECTION, position);
            prefEditor.Apply();
        }

        /// <summary>
        /// Cancels any running sync first, in every case. When no previous user is stored, or the
        /// stored one differs from App.UserId, it wipes the offline folder, removes the stored
        /// account and saves the current id as the previous user. A second call for the same user
        /// therefore skips the cleanup.
        /// </summary>
        public static void HandlePreviousUserData(Activity activityType)
        {
            //Stop any downloads and sync tasks
            App.SyncHandler?.CancelSync();

            var previousUser = DBService.GetDB().GetPreviousUser();
            if (previousUser == null || (previousUser != null && previousUser.UserId != App.UserId))
            {
                //if UserID != previousUser.userId . Handle switch user in same device, clear prev user's data
                if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                {
                    // From Android 6, storage access is a runtime permission. Without
                    // ReadExternalStorage granted the old files stay in place, while the account
                    // is still removed below.
                    if (ContextCompat.CheckSelfPermission(activityType, Android.Manifest.Permission.ReadExternalStorage) == Android.Content.PM.Permission.Granted)
                    {
                        CommonUtils.GetInstance().ClearAppOfflineData(StoragePath(activityType));
                    }
                }
                else
                {
                    CommonUtils.GetInstance().ClearAppOfflineData(StoragePath(activityType));
                }
                DBService.GetDB().RemoveAccount();

                // Recording the current id last means the cleanup above has already run by the
                // time the next login compares against it.
                DBService.GetDB().InsertOrUpdatePreviousUser(App.UserId);
            }
        }
        /// <summary>
        /// Builds text as prefix, a space, the attempt number, a space, then a status suffix. For
        /// example, lastAttempt 2 on an in-progress course gives the prefix string, " 2 ", then the
        /// in-progress suffix. A status key outside the three cases leaves the TextView's text
        /// unchanged.
        /// </summary>
        public static void GetCourseStatusValue(CourseSpecification courseSpecification, Context context, int lastAttempt, TextView courseStatusText)
        {
            var status = CommonUtils.GetInstance().GetCourseStatusValue(courseSpecification);

            switch (status)
            {
                case "inprogress":
                    courseStatusText.Text = context.Resources.GetString(Resource.String.course_status_prefix) + " " + lastAttempt.ToString() + " " + context.Resources.GetString(Resource.String.course_status_inprogress_sub);
                    break;
                case "yettostart": courseStatusText.Text = context.Resources.GetString(Resource.String.course_status_prefix) + " " + lastAttempt.ToString() + " " + context.Resources.GetString(Resource.String.course_status_yettostart_sub);
                    break;
                case "completed": courseStatusText.Text = context.Resources.GetString(Resource.String.course_status_prefix) + " " + lastAttempt.ToString() + " " + context.Resources.GetString(Resource.String.btn_completed);
                    break;
            }
        }


        /// <summary>
        /// Opens the system phone-number picker from the credentials API. The chosen number comes
        /// back to the activity's OnActivityResult under request code Const.USER_PHONE_NUMBER_HINT,
        /// so that activity must handle that code.
        /// </summary>
        public static void RequestPhoneNumberHint(Activity activityType)
        {
            HintRequest hintRequest = new HintRequest.Builder().SetPhoneNumberIdentifierSupported(true).Build();
            GoogleApiClient apiClient = new GoogleApiClient.Builder(activityType.ApplicationContext).AddApi(Auth.CREDENTIALS_API).Build();
            PendingIntent hintPickerIntent = Auth.CredentialsApi.GetHintPickerIntent(apiClient, hintRequest);
            activityType.StartIntentSenderForResult(hintPickerIntent.IntentSender, Const.USER_PHONE_NUMBER_HINT, null, 0, 0, 0);
        }

        /// <summary>
        /// Starts the SMS Retriever client on the application context. The returned task is not
        /// observed, so a failure to start is not reported to the caller.
        /// </summary>
        public static void InitializeOTPAutoDetect()
        {
            SmsRetriever.GetClient(Application.Context).StartSmsRetriever();
        }

        /// <summary>
        /// CommonUtils turns the raw status into a lower-case key. Each known key picks a localized
        /// string, and any other key leaves the text as it was. The theme helpers below call this
        /// first and then restyle the same TextView.
        /// </summary>
        public static void SetAssignmentResult(string status, Context context, TextView textview)
        {
            var status_text = CommonUtils.GetInstance().GetAssignmentResult(status);

            switch (status_text)
            {
                case "assignedtome": textview.Text = context.Resources.GetString(Resource.String.status_assignedtome);
                    break;
                case "inprogress": textview.Text = context.Resources.GetString(Resource.String.status_inprogress);
                    break;
                case "yettostart": textview.Text = context.Resources.GetString(Resource.String.status_yettostart);
                    break;
                case "completed": textview.Text = context.Resources.GetString(Resource.String.status_completed);
                    break;
                case "upcoming": textview.Text = context.Resources.GetString(Resource.String.status_upcoming);
                    break;
                case "overdue": textview.Text = context.Resources.GetString(Resource.String.status_overdue);
                    break;
                case "nostatus": textview.Text = context.Resources.GetString(Resource.String.status_btn_nostatus);
                    break;
                case "passed": textview.Text = context.Resources.GetString(Resource.String.status_passed);
                    break;
                case "failed": textview.Text = context.Resources.GetString(Resource.String.status_failed);
                    break;
                case "browsed": textview.Text = context.Resources.GetString(Resource.String.status_browsed);
                    break;
            }
        }

        internal static void SynchFCMToken(Context context)
        {

            // Reads the token from a fixed preferences file and hands it to CommonUtils only when
            // it is non-empty, so a device with no stored token does nothing.
            ISharedPreferences FCMTokenPreference = context.GetSharedPreferences("jallazoHealth", FileCreationMode.Private);
            if (FCMTokenPreference != null && !string.IsNullOrEmpty(FCMTokenPreference.GetString("fcmToken", null)))
            {
                CommonUtils.GetInstance().HandleFCMTokenDetails(FCMTokenPreference.GetString("fcmToken", null));
            }

        }

        /// <summary>
        /// Sets the text, pill background and text colour, checking the cases in a fixed order. An
        /// assignment whose feedback still needs submitting is shown as in-complete, whatever
        /// productStatus says. An enrollment with no assignment is shown as enrolled. Otherwise the
        /// text comes from SetAssignmentResult, and the switch styles it by productStatus. For some
        /// statuses the assignment's time window then overrides both text and style.
        /// </summary>
        public static void SetAssignmentResultAndTheme(string productStatus, Context context, TextView statusTextView, Assignment assignment = null, Home.Enrolments _enrollment = null)
        {
            if (assignment != null && CommonUtils.GetInstance().IsFeedbackSubmitStatusNeeded(assignment, false))
            {
                // The literal IN_COMPLETE is passed here, so the text depends on how
                // CommonUtils.GetAssignmentResult maps that value, while the pill and colour are
                // set directly below.
                Utils.SetAssignmentResult("IN_COMPLETE", context, statusTextView);
                statusTextView.Background = context.GetDrawable(Resource.Drawable.part10_green_partly_complete_pill_round);
                statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_text_alt_color)));
                return;
            }
            else if (assignment == null && _enrollment != null)
            {
                statusTextView.Text = context.Resources.GetString(Resource.String.enrollment_status_enrolled);
                statusTextView.Background = context.GetDrawable(Resource.Drawable.enrolled);
                statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.brown)));
                return;
            }
            SetAssignmentResult(productStatus, context, statusTextView);
            // The switch compares the raw upper-case status. An unmatched value keeps the text
            // from SetAssignmentResult but gets no background or colour change.
            switch (productStatus)
            {
                case "UPCOMING":
                    statusTextView.Background = context.GetDrawable(Resource.Drawable.upcoming);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_upcoming)));
                    break;
                case "OVERDUE":
                    statusTextView.Background = context.GetDrawable(Resource.Drawable.overdue);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_overdue)));
                    break;
                case "COMPLETED":
                    statusTextView.Background = context.GetDrawable(Resource.Drawable.completed);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_completed)));
                    break;
                case "BROWSED":
                    statusTextView.Background = context.GetDrawable(Resource.Drawable.part10_green_partly_complete_pill_round);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_text_alt_color)));
                    break;
                case "IN_PROGRESS":
                case "IN_COMPLETE":
                case "INCOMPLETE":
                    statusTextView.Background = context.GetDrawable(Resource.Drawable.part10_green_partly_complete_pill_round);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_text_alt_color)));
                    // An unfinished assignment whose window lies in the past is relabelled overdue
                    // and gets the overdue pill, even though its status says it is in progress.
                    if (assignment != null && AssignmentHelper.GetAssignmentTime(assignment) == AssignmentTime.PAST)
                    {
                        statusTextView.Text = context.Resources.GetString(Resource.String.status_overdue);
                        statusTextView.Background = context.GetDrawable(Resource.Drawable.overdue);
                        statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_overdue)));
                    }
                    break;

                case "PASSED":
                    statusTextView.Background = context.GetDrawable(Resource.Drawable.ones_passed);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_passed)));
                    break;
                case "FAILED":
                    statusTextView.Background = context.GetDrawable(Resource.Drawable.failed);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_failed)));
                    break;
                case "NOT_ATTEMPTED":
                case "YET_TO_START":
                    statusTextView.Background = context.GetDrawable(Resource.Drawable.notattempted);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_light_green_status_text)));
                    // A not-started assignment shows as upcoming when its window lies ahead and as
                    // overdue when the window has passed. Within the window it keeps the
                    // not-attempted style.
                    if (assignment != null)
                    {
                        if ((AssignmentHelper.GetAssignmentTime(assignment) == AssignmentTime.FUTURE))
                        {
                            statusTextView.Text = context.Resources.GetString(Resource.String.status_upcoming);
                            statusTextView.Background = context.GetDrawable(Resource.Drawable.upcoming);
                            statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_upcoming)));
                        }
                        else if ((AssignmentHelper.GetAssignmentTime(assignment) == AssignmentTime.PAST))
                        {
                            statusTextView.Text = context.Resources.GetString(Resource.String.status_overdue);
                            statusTextView.Background = context.GetDrawable(Resource.Drawable.overdue);
                            statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_overdue)));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Follows the same order and time overrides as SetAssignmentResultAndTheme and also sets a
        /// matching icon beside the text. It has no enrollment branch. A non-null preRequisite
        /// swaps the lock icon for the play icon on upcoming and not-started rows. Only null is
        /// tested; its content is never examined.
        /// </summary>
        public static void SetAssignmentResultAndThemeWithIcon(string productStatus, Context context, TextView statusTextView, ImageView imageView, Assignment assignment = null, string preRequisite = null)
        {
            if (assignment != null && CommonUtils.GetInstance().IsFeedbackSubmitStatusNeeded(assignment, false))
            {
                // Pending feedback shows the in-progress suffix text with the clock icon. These
                // are set directly here rather than through SetAssignmentResult.
                statusTextView.Background = context.GetDrawable(Resource.Drawable.part10_green_partly_complete_pill_round);
                statusTextView.Text = context.Resources.GetString(Resource.String.course_status_inprogress_sub);
                imageView.SetImageResource(Resource.Drawable.ic_access_time_black_24dp);
                statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_text_alt_color)));
                return;
            }
            Utils.SetAssignmentResult(productStatus, context, statusTextView);
            switch (productStatus)
            {
                case "UPCOMING":
                    statusTextView.Background = context.GetDrawable(Resource.Drawable.upcoming);
                    imageView.SetImageResource(Resource.Drawable.ic_lock);
                    if (!(preRequisite == null)) { imageView.SetImageResource(Resource.Drawable.ic_play); }
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_upcoming)));
                    break;
                case "OVERDUE":
                    statusTextView.Background = context.GetDrawable(Resource.Drawable.overdue);
                    imageView.SetImageResource(Resource.Drawable.ic_warning);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_overdue)));
                    break;
                case "COMPLETED":
                    statusTextView.Background = context.GetDrawable(Resource.Drawable.completed);
                    imageView.SetImageResource(Resource.Drawable.ic_completed_alternate);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_completed)));
                    break;
                case "BROWSED":
                    statusTextView.Background = context.GetDrawable(Resource.Drawable.part10_green_partly_complete_pill_round);
                    imageView.SetImageResource(Resource.Drawable.ic_access_time_black_24dp);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_text_alt_color)));
                    break;
                case "IN_PROGRESS":
                case "IN_COMPLETE":
                case "INCOMPLETE":
                    statusTextView.Background = context.GetDrawable(Resource.Drawable.part10_green_partly_complete_pill_round);
                    imageView.SetImageResource(Resource.Drawable.ic_access_time_black_24dp);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_text_alt_color)));
                    if (assignment != null && AssignmentHelper.GetAssignmentTime(assignment) == AssignmentTime.PAST)
                    {
                        statusTextView.Text = context.Resources.GetString(Resource.String.status_overdue);
                        imageView.SetImageResource(Resource.Drawable.ic_warning);
                        statusTextView.Background = context.GetDrawable(Resource.Drawable.overdue);
                        statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_overdue)));
                    }
                    break;

                case "PASSED":
                    statusTextView.Background = context.GetDrawable(Resource.Drawable.ones_passed);
                    imageView.SetImageResource(Resource.Drawable.ic_completed_alternate);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_passed)));
                    break;
                case "FAILED":
                    // A failed row gets the clock icon when CommonUtils reports B2C, and the
                    // warning icon otherwise.
                    imageView.SetImageResource(CommonUtils.GetInstance().IsB2C() ? Resource.Drawable.ic_access_time_black_24dp : Resource.Drawable.ic_warning);
                    statusTextView.Background = context.GetDrawable(Resource.Drawable.failed);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_failed)));
                    break;
                case "NOT_ATTEMPTED":
                case "YET_TO_START":
                    statusTextView.Background = context.GetDrawable(Resource.Drawable.notattempted);
                    imageView.SetImageResource(Resource.Drawable.ic_lock);
                    if (!(preRequisite == null)) { imageView.SetImageResource(Resource.Drawable.ic_play); }
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_light_green_status_text)));
                    if (assignment != null)
                    {
                        if ((AssignmentHelper.GetAssignmentTime(assignment) == AssignmentTime.FUTURE))
                        {
                            if (!(preRequisite == null)) { imageView.SetImageResource(Resource.Drawable.ic_play); }
                            statusTextView.Text = context.Resources.GetString(Resource.String.status_upcoming);
                            statusTextView.Background = context.GetDrawable(Resource.Drawable.upcoming);
                            statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_upcoming)));
                        }
                        else if ((AssignmentHelper.GetAssignmentTime(assignment) == AssignmentTime.PAST))
                        {
                            statusTextView.Text = context.Resources.GetString(Resource.String.status_overdue);
                            // A past window overrides the play or lock icon chosen above with the
                            // warning icon, along with the overdue text and pill.
                            imageView.SetImageResource(Resource.Drawable.ic_warning);
                            statusTextView.Background = context.GetDrawable(Resource.Drawable.overdue);
                            statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_overdue)));
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Acts only when viewId equals resourceid, so several inputs can share one handler and
        /// only the matching eye icon changes. The icon is hidden while the text is null or empty
        /// and shown once it has any character.
        /// </summary>
        internal static void SetEyeVisibility(ImageView eye, int resourceid, string inputText, int viewId)
        {
            if (viewId == resourceid)
            {
                eye.Visibility = string.IsNullOrEmpty(inputText) ? ViewStates.Gone : ViewStates.Visible;
            }
        }
        /// <summary>
        /// This overload gets the service from the given context. Flag 0 equals the
        /// HideSoftInputFlags.None used by the other overload.
        /// </summary>
        internal static void HideKeyboard(Context context, EditText editText)
        {
            InputMethodManager imm = (InputMethodManager)context.GetSystemService(Context.InputMethodService);
            imm.HideSoftInputFromWindow(editText.WindowToken, 0);
        }

        /// <summary>
        /// Inserts the alpha digits right after the leading '#', giving #AARRGGBB. The digits are
        /// the decimal text of alpha, but ParseColor reads them as hexadecimal: "#dbebfd" with
        /// alpha 80 becomes "#80dbebfd", an alpha of 128. Alpha needs exactly two digits to produce
        /// the eight-digit form that ParseColor accepts.
        /// </summary>
        public static Color SetBackgroundColorAlpha(string textValue, int alpha)
        {
            return Color.ParseColor(textValue.Insert(1, alpha.ToString()));
        }

        /// <summary>
        /// Flat-colour variant. The text comes from SetAssignmentResult, and the background is
        /// built by DrawableUtils.CustomDrawable with a fixed hex fill per status instead of a
        /// drawable resource. No assignment is passed, so no time-based overdue or upcoming
        /// override applies, and an unmatched status keeps its old background.
        /// </summary>
        public static void SetAssignmentStatus(string productStatus, Context context, TextView statusTextView)
        {
            SetAssignmentResult(productStatus, context, statusTextView);
            switch (productStatus)
            {
                case "UPCOMING":
                    // Every case passes the same numeric arguments to CustomDrawable; only the
                    // fill colour text and the text colour resource differ between statuses.
                    statusTextView.Background = Helpers.DrawableUtils.CustomDrawable(Color.Transparent, 10, 0, "#dbebfd", false);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_upcoming)));
                    break;
                case "OVERDUE":
                    statusTextView.Background = Helpers.DrawableUtils.CustomDrawable(Color.Transparent, 10, 0, "#ffdede", false);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_overdue)));
                    break;
                case "COMPLETED":
                    statusTextView.Background = Helpers.DrawableUtils.CustomDrawable(Color.Transparent, 10, 0, "#d1fada", false);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_completed)));
                    break;
                case "BROWSED":
                    statusTextView.Background = Helpers.DrawableUtils.CustomDrawable(Color.Transparent, 10, 0, "#fbd0d2", false);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_inprogress)));
                    break;
                case "IN_PROGRESS":
                case "IN_COMPLETE":
                case "INCOMPLETE":
                    statusTextView.Background = Helpers.DrawableUtils.CustomDrawable(Color.Transparent, 10, 0, "#dbebfd", false);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_inprogress_alt)));
                    break;
                case "PASSED":
                    statusTextView.Background = Helpers.DrawableUtils.CustomDrawable(Color.Transparent, 10, 0, "#d1fada", false);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_completed)));
                    break;
                case "FAILED":
                    statusTextView.Background = Helpers.DrawableUtils.CustomDrawable(Color.Transparent, 10, 0, "#fbd0d2", false);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.status_failed_text)));
                    break;
                case "NOT_ATTEMPTED":
                case "YET_TO_START":
                    statusTextView.Background = Helpers.DrawableUtils.CustomDrawable(Color.Transparent, 10, 0, "#ffe3cc", false);
                    statusTextView.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.part11_status_text_notattemped)));
                    break;
            }
        }





        /// <summary>
        /// Shows a long toast with the customer-support text when Connectivity reports the
        /// connection as not fast. Nothing happens on a fast connection.
        /// </summary>
        public static void NetworkSpeedCheck(Context context)
        {
            if (!Helpers.Connectivity.IsConnectedFast(context))
            {
                Toast.MakeText(context, context.Resources.GetString(Resource.String.customer_support_team), ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Asks before opening chat. OK calls ShowChat, and Cancel dismisses and finishes the
        /// calling activity. The context must be an Activity for the IsFinishing check, and
        /// SetCancelable(false) leaves the two buttons as the only way out.
        /// </summary>
        public static void ShowChatOption(Context context, string msg = null)
        {
            if ((context as Activity).IsFinishing)
            {
                return;
            }

            var builder = new AlertDialog.Builder(context);
            var alert = builder.Create();
            alert.SetTitle(Resource.String.share);
            alert.SetMessage("Chat with us");
            alert.SetIcon(Resource.Drawable.icon);
            // This handler does not dismiss explicitly. A button added through
            // AlertDialog.SetButton closes the dialog by itself once its handler returns.
            alert.SetButton("OK", (c, ev) =>
            {
                ShowChat(context);
            });
            alert.SetCancelable(false);

            alert.SetButton2("Cancel", (c, ev) =>
            {
                alert.Dismiss();
                if (context != null)
                {
                    (context as Activity).Finish();
                }

            });

            alert.Show();
        }

        /// <summary>
        /// Sellelio is set up again on every call before it is shown. Logged-in users appear under
        /// their user name, and everyone else under the guest label.
        /// </summary>
        public static void ShowChat(Context context)
        {
            SellelioConfig sellelioConfig = new SellelioConfig(App.SelleLioAppID, App.SelleLioAppKey);
            sellelioConfig.SetGallerySelectionEnabled(true);
            Sellelio.GetInstance(context).Init(sellelioConfig);
            // The user object is read after Init and named before ShowConversations, so the
            // conversation screen opens with the configured name.
            SellelioUser sellelioUser = Sellelio.GetInstance(context).User;
            if (App.isLoggedIn)
            {
                sellelioUser.SetFirstName(App.UserName);
            }
            else
            {
                sellelioUser.SetFirstName(context.Resources.GetString(Resource.String.guest_user));
            }

            Sellelio.ShowConversations(context);
        }

        /// <summary>
        /// Cancels every notification the app has posted. Then, only if the download service
        /// instance exists, it sends the cancel action and resets queued items to pending so that
        /// RestartDownloads can pick them up again. When the service is not running, the queue is
        /// left untouched. Any exception is swallowed, so callers get no failure signal.
        /// </summary>
        public static void CancelDownloads(Context context)
        {
            try
            {
                ((NotificationManager)context.GetSystemService(Context.NotificationService)).CancelAll();
                if (IPCDownloadService.InstanceCreated())
                {
                    Intent intent = new Intent(context, typeof(IPCDownloadService));
                    // Action code 24 is the cancel request understood by IPCDownloadService.
                    // Action code 20 in RestartDownloads is the start request. Both sides must use
                    // the same values.
                    intent.PutExtra("Action", 24);
                    // From Android 8, a service that may be started from the background must go
                    // through StartForegroundService. Older versions use StartService.
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                    {
                        context.StartForegroundService(intent);
                    }
                    else
                    {
                        context.StartService(intent);
                    }

                    //Reset queue items to pending status
                    DBService.GetDB().ResetDownloadStatus();

                }

            }
            catch (Java.Lang.IllegalStateException)
            {
                //Ignore illegal state exception while app is not loaded and the notification is trying to load the app
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Does nothing for a logged-out user. Each queued item with AutoResume set gets its own
        /// start request carrying its id. Each request has its own try/catch, so a failure for one
        /// item does not stop the rest. Items without AutoResume stay in the queue untouched.
        /// </summary>
        public static void RestartDownloads(Context context)
        {
            if (!App.isLoggedIn)
            {
                return;
            }

            //Restart only the enqueued downloads
            var downloadQueue = DBService.GetDB().FetchDownloadQueueItems();
            foreach (DownloadQueue _queued_item in downloadQueue)
            {
                if (_queued_item.AutoResume)
                {
                    try
                    {
                        Intent intent = new Intent(context, typeof(IPCDownloadService));
                        intent.PutExtra("Action", 20);
                        intent.PutExtra(FragmentArgumentKeys.PRODUCT_ID, _queued_item.Id);
                        if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                        {
                            context.StartForegroundService(intent);
                        }
                        else
                        {
                            context.StartService(intent);
                        }

                    }
                    catch (Java.Lang.IllegalStateException)
                    {
                        //Ignore illegal state exception while app is not loaded and the notification is trying to load the app
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the offline folder on logout. On Android 6 and later it needs
        /// ReadExternalStorage granted; without it nothing is deleted and no error is raised.
        /// Unlike HandlePreviousUserData, it leaves the database alone.
        /// </summary>
        public static void ClearOfflineDataOnLogout(Context context)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                if (ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.ReadExternalStorage) == Android.Content.PM.Permission.Granted)
                {
                    CommonUtils.GetInstance().ClearAppOfflineData(StoragePath(context));
                }
            }
            else
            {
                CommonUtils.GetInstance().ClearAppOfflineData(StoragePath(context));
            }
        }

        /// <summary>
        /// Returns a per-install identifier. The first call generates a random UUID and stores it
        /// with Commit, a synchronous write, and later calls return the stored value. Clearing app
        /// data removes the file, so the next call makes a new identifier.
        /// </summary>
        public static string GetUUID(Context context)
        {
            ISharedPreferences sharedPreferences = context.GetSharedPreferences("uuid", FileCreationMode.Private);
            string uuid = sharedPreferences.GetString("uuid", null);
            if (uuid == null)
            {
                uuid = Java.Util.UUID.RandomUUID().ToString();
                ISharedPreferencesEditor editor = sharedPreferences.Edit();
                editor.PutString("uuid", uuid);
                editor.Commit();
            }
            return uuid;
        }

        /// <summary>
        /// Shows tenant names in a list dialog and reports the tapped index. Names are copied in
        /// list order, so the position passed to onTenantSelected indexes tenantList directly. The
        /// callback runs before the dialog is dismissed. The empty Cancel handler relies on
        /// AlertDialog closing itself after a button press.
        /// </summary>
        public static void ShowTenantDialog(Context context, List<Tenant> tenantList, Action<int> onTenantSelected)
        {
            AlertDialog alertDialog;
            if (context != null)
            {
                if ((context as Activity).IsFinishing || ((context as Activity).IsDestroyed))
                {
                    Console.WriteLine("CONTEXT_NOT_AVaILABLE" + context);
                }
                else
                {

                    var view = ((Activity)context).LayoutInflater.Inflate(Resource.Layout.layout_tenant_list, null);
                    // The builder is disposed as soon as the dialog exists; only the created
                    // dialog is used from here on.
                    using (var builder = new AlertDialog.Builder(context))
                    {
                        builder.SetView(view);
                        builder.SetNegativeButton("Cancel", (sender, e) => { });

                        alertDialog = builder.Create();
                    }
                    var tenantStringList = new string[tenantList.Count];
                    int x = 0;
                    foreach (var tenant in tenantList)
                    {
                        tenantStringList[x] = tenant.Name;
                        x++;
                    }
                    var adapter = new ArrayAdapter<string>(context, Android.Resource.Layout.SimpleListItem1, tenantStringList);
                    var listView = view.FindViewById<ListView>(Resource.Id.tenantListView);
                    listView.Adapter = adapter;

                    listView.ItemClick += (sender, e) =>
                    {
                        onTenantSelected.Invoke(e.Position);
                        alertDialog.Dismiss();
                    };
                    alertDialog.Show();

                }
            }
            else
            {
                Console.WriteLine("CONTEXT_NOT_AVaILABLE" + context);

            }

        }
        /// <summary>
        /// Follows the same flow as ShowTenantDialog over a plain string array. It uses its own
        /// layout, which must contain a list with the tenantListView id, and the callback receives
        /// the index into envList.
        /// </summary>
        public static void ShowEnviornmentDialog(Context context, string[] envList, Action<int> onTenantSelected)
        {
            AlertDialog alertDialog;
            if (context != null)
            {
                if ((context as Activity).IsFinishing || ((context as Activity).IsDestroyed))
                {
                    Console.WriteLine("CONTEXT_NOT_AVaILABLE" + context);
                }
                else
                {
                    var view = ((Activity)context).LayoutInflater.Inflate(Resource.Layout.env_list_layout, null);
                    using (var builder = new AlertDialog.Builder(context))
                    {
                        builder.SetView(view);
                        builder.SetNegativeButton("Cancel", (sender, e) => { });

                        alertDialog = builder.Create();
                    }
                    var adapter = new ArrayAdapter<string>(context, Android.Resource.Layout.SimpleListItem1, envList);
                    var listView = view.FindViewById<ListView>(Resource.Id.tenantListView);
                    listView.Adapter = adapter;

                    listView.ItemClick += (sender, e) =>
                    {
                        onTenantSelected.Invoke(e.Position);
                        alertDialog.Dismiss();
                    };
                    alertDialog.Show();

                }
            }
            else
            {
                Console.WriteLine("CONTEXT_NOT_AVaILABLE" + context);

            }

        }

        /// <summary>
        /// Shows instructors in a RecyclerView inside a dialog with no buttons. The adapter
        /// receives both the callback and the dialog, and no click handling is attached in this
        /// method.
        /// </summary>
        public static void ShowInstructorsFeedbackPopup(Context context, IList<FeedbackAssignment> instructorsList, Action<int> onTenantSelected)
        {

            if (context != null)
            {
                if ((context as Activity).IsFinishing || ((context as Activity).IsDestroyed))
                {
                    Console.WriteLine("CONTEXT_NOT_AVaILABLE" + context);
                }
                else
                {
                    var view = ((Activity)context).LayoutInflater.Inflate(Resource.Layout.layout_instructor_feedback, null);
                    AlertDialog alertDialog;
                    using (var builder = new AlertDialog.Builder(context))
                    {
                        builder.SetView(view);
                        alertDialog = builder.Create();
                    }
                    InstructorAdapter instructorAdapter = new InstructorAdapter(instructorsList, onTenantSelected, alertDialog);
                    RecyclerView instructorRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.instructorRecyclerView);

                    instructorRecyclerView.SetLayoutManager(new LinearLayoutManager(context));
                    instructorRecyclerView.SetAdapter(instructorAdapter);
                    alertDialog.Show();

                }
            }
            else
            {
                Console.WriteLine("CONTEXT_NOT_AVaILABLE" + context);

            }
        }

        /// <summary>
        /// Single-choice list dialog with a title. A currentOption of -1 leaves every row
        /// unchecked. Any other value switches the list to single choice and checks that row, so 2
        /// marks the third option. Tapping a row reports its position and then dismisses.
        /// </summary>
        public static void ShowOptionsPopup(Context context, string title, string[] options, Action<int> onOptionSelectedEvent, int currentOption = -1)
        {
            AlertDialog alertDialog;
            if (context != null)
            {
                if ((context as Activity).IsFinishing || ((context as Activity).IsDestroyed))
                {
                    Console.WriteLine("CONTEXT_NOT_AVaILABLE" + context);
                }
                else
                {
                    var view = ((Activity)context).LayoutInflater.Inflate(Resource.Layout.layout_options, null);
                    using (var builder = new AlertDialog.Builder(context))
                    {
                        builder.SetView(view);
                        alertDialog = builder.Create();
                    }
                    // SimpleListItemSingleChoice rows carry a check mark, which reflects a
                    // selection only once ChoiceMode is set below.
                    var adapter = new ArrayAdapter<string>(context, Android.Resource.Layout.SimpleListItemSingleChoice, options);
                    var listView = view.FindViewById<ListView>(Resource.Id.option_list_view);
                    var txtTitle = view.FindViewById<TextView>(Resource.Id.textview_options_title);
                    txtTitle.Text = title;
                    listView.Adapter = adapter;

                    listView.ItemClick += (sender, e) =>
                    {
                        onOptionSelectedEvent.Invoke(e.Position);
                        alertDialog.Dismiss();
                    };

                    if (currentOption != -1)
                    {
                        listView.ChoiceMode = ChoiceMode.Single;
                        listView.SetItemChecked(currentOption, true);
                    }
                    alertDialog.Show();

                }
            }
            else
            {
                Console.WriteLine("CONTEXT_NOT_AVaILABLE" + context);

            }
        }

        /// <summary>
        /// Closes any open progress spinner, then shares the image through the system chooser. From
        /// Android 7, handing a file URI to another app raises FileUriExposedException, so a
        /// FileProvider with the package name plus ".provider" as authority supplies a content URI.
        /// Older versions pass the file URI directly. The text joins the share text, "\n\r", and a
        /// B2C or standard message formatted with the course name and file name.
        /// </summary>
        public static void ShareCourseCertificate(Context context, string pcertificatePath, string CourseName)
        {
            CancelProgressDialog();
            Java.IO.File file = new Java.IO.File(pcertificatePath);

            if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
            {
                var title = file.Name;
                Android.Net.Uri mPathUri = AndroidX.Core.Content.FileProvider.GetUriForFile(context,
               Application.Context.PackageName + ".provider", file);
                Android.Content.Intent intent = new Android.Content.Intent();
                intent.SetAction(Intent.ActionSend);
                intent.SetType("image/*");
                intent.PutExtra(Intent.ExtraStream, mPathUri);
                intent.PutExtra(Intent.ExtraSubject, Java.Lang.String.Format(context.GetString(Resource.String.CertificateShareSubject), CourseName));
                intent.PutExtra(Intent.ExtraText, context.Resources.GetString(Resource.String.CertificateShareText) + "\n\r" + Java.Lang.String.Format(context.GetString(CommonUtils.GetInstance().IsB2C() ? Resource.String.CertificateShareMessageB2C : Resource.String.CertificateShareMessage), CourseName, title));
                intent.PutExtra(Intent.ExtraTitle, context.Resources.GetString(Resource.String.CertificateSubject));
                context.StartActivity(Intent.CreateChooser(intent, "Share"));
            }
            else
            {
                var title = file.Name;
                Android.Net.Uri mPathUri = Android.Net.Uri.FromFile(file);
                Android.Content.Intent intent = new Android.Content.Intent();
                intent.SetAction(Intent.ActionSend);
                intent.SetType("image/*");
                intent.PutExtra(Intent.ExtraSubject, Java.Lang.String.Format(context.GetString(Resource.String.CertificateShareSubject), CourseName));
                intent.PutExtra(Intent.ExtraText, context.Resources.GetString(Resource.String.CertificateShareText) + "\n\r" + Java.Lang.String.Format(context.GetString(CommonUtils.GetInstance().IsB2C() ? Resource.String.CertificateShareMessageB2C : Resource.String.CertificateShareMessage), CourseName, title));
                intent.PutExtra(Intent.ExtraTitle, context.Resources.GetString(Resource.String.CertificateSubject));
                intent.PutExtra(Intent.ExtraStream, mPathUri);
                context.StartActivity(Intent.CreateChooser(intent, "Share"));
            }
        }

        /// <summary>
        /// Renders page 1 of the PDF at mPath to a JPEG in the same folder and returns its path. A
        /// .pdf or .PDF extension becomes .jpeg, then the last path segment is replaced by a fixed
        /// certificate file name. So "/a/b/x.pdf" ends as "/a/b/" plus that name, and each call
        /// overwrites the previous image there. A PDFNetException shows the share error dialog and
        /// returns null; other exceptions propagate to the caller.
        /// </summary>
        public static string prepareScreenshot(Context context, string mPath, string ProductName, bool shareRightAway = false)
        {
            try
            {
                string savePath = mPath.Replace(".pdf", ".jpeg");
                savePath = savePath.Replace(".PDF", ".jpeg");

                string[] splitPath = savePath.Split('/');
                savePath = savePath.Replace(splitPath[splitPath.Length - 1], "MedLern Course Completion Certificate.jpeg");

                using (var mDraw = new pdftron.PDF.PDFDraw())
                {
                    using (var doc = new pdftron.PDF.PDFDoc(mPath))
                    {
                        doc.InitSecurityHandler();
                        mDraw.SetDPI(92);//A smaller DPI is selected to resize
                        var pg = doc.GetPage(1); //A copy of first page is obtained as bitmap file for export.
                        mDraw.Export(pg, savePath);
                    }
                }

                // With shareRightAway set, the image is shared at once, and ShareCourseCertificate
                // also closes any progress spinner.
                if (shareRightAway)
                {
                    ShareCourseCertificate(context, savePath, ProductName);
                }

                return savePath;
            }
            catch (pdftron.Common.PDFNetException)
            {
                ShowDialog(context, context.Resources.GetString(Resource.String.share), context.Resources.GetString(Resource.String.share_error), context.Resources.GetString(Resource.String.alert_ok), showImage: true);
                return null;
            }
        }

        /// <summary>
        /// The button always starts with the Start label. For a survey whose window has passed, the
        /// button is hidden and the survey shows as completed if its status is COMPLETED in any
        /// letter case, otherwise as missed through OVERDUE. A future survey is styled as upcoming,
        /// and one within its window is styled by its own status.
        /// </summary>
        public static void GetSurveyButtonStatus(Assignment assignment, Context context, Button button, TextView statusTextView)
        {
            button.Text = context.Resources.GetString(Resource.String.btn_start);
            if(AssignmentHelper.GetAssignmentTime(assignment) == AssignmentTime.PAST)
            {
                button.Visibility = ViewStates.Gone;
                SetSurveyResultAndTheme(string.Equals(assignment.ProductStatus, "COMPLETED", StringComparison.OrdinalIgnoreCase) ? assignment.ProductStatus : "OVERDUE" , context, button, statusTextView, assignment);
            }
            else if (AssignmentHelper.GetAssignmentTime(assignment) == AssignmentTime.FUTURE)
            {
                SetSurveyResultAndTheme("UPCOMING", context, button, statusTextView, assignment);
                return;
            }
            else
            {
                SetSurveyResultAndTheme(assignment.ProductStatus, context,  button, statusTextView, assignment);
            }
        }

        /// <summary>
        /// UPCOMING shows the green button and hides the status text. OVERDUE shows the missed text
        /// and leaves the button as it is. COMPLETED hides the button and shows completed.
        /// NOT_ATTEMPTED shows only the button. Any other status changes nothing.
        /// </summary>
        public static void SetSurveyResultAndTheme(string productStatus, Context context, Button button, TextView statusTextView, Assignment assignment = null)
        {
            switch (productStatus)
            {
                case "UPCOMING":
                    button.Background = context.GetDrawable(Resource.Drawable.btn_green_14);
                    button.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.survey_green_btn_text)));
                    statusTextView.Visibility = ViewStates.Gone;
                    break;
                case "OVERDUE":
                    statusTextView.Visibility = ViewStates.Visible;
                    statusTextView.Text = context.Resources.GetString(Resource.String.status_missed);
                    break;
                case "COMPLETED":
                    statusTextView.Visibility = ViewStates.Visible;
                    button.Visibility = ViewStates.Gone;
                    statusTextView.Text = context.Resources.GetString(Resource.String.status_completed);
                    break;
                case "NOT_ATTEMPTED":
                    statusTextView.Visibility = ViewStates.Gone;
                    button.Visibility = ViewStates.Visible;
                    break;
            }

        }
        /// <summary>
        /// Enum.Parse needs a case-sensitive match of a member name, or numeric text. Other text
        /// throws ArgumentException, and null throws ArgumentNullException. A parsed member that
        /// has no case below returns null.
        /// </summary>
        public static string GetProductTypeString(Context context, string productTypeStr)
        {
            ProductType productType = (ProductType)Enum.Parse(typeof(ProductType), productTypeStr);
            switch (productType)
            {
                case (ProductType.OPEN_COURSE):
                    return context.Resources.GetString(Resource.String.cat_course);
                case (ProductType.FULL_COURSE):
                    return context.Resources.GetString(Resource.String.cat_class);
                case (ProductType.INFOSITE):
                    return context.Resources.GetString(Resource.String.cat_infosite);
                case (ProductType.TEXTBOOK):
                    return context.Resources.GetString(Resource.String.cat_textbook);
                case (ProductType.TEACHING_KIT):
                    return context.Resources.GetString(Resource.String.cat_teachingkit);
                case (ProductType.webinar):
                    return context.Resources.GetString(Resource.String.cat_webinar);
                case (ProductType.WEBCAST):
                    return context.Resources.GetString(Resource.String.cat_webcast);
                case (ProductType.VIDEO):
                    return context.Resources.GetString(Resource.String.cat_school_course);
                case (ProductType.EBOOK):
                    return context.Resources.GetString(Resource.String.cat_ebook);
                case (ProductType.VIDEO_COLLECTION):
                    return context.Resources.GetString(Resource.String.cat_video_collection);
                case (ProductType.VIDEO_PLAYLIST):
                    return context.Resources.GetString(Resource.String.cat_video_playlist);
                case (ProductType.classroom):
                    return context.Resources.GetString(Resource.String.cat_classroom);
                case (ProductType.WEBCLASS):
                    return context.Resources.GetString(Resource.String.cat_web_class);
                case (ProductType.TEST_SERIES):
                    return context.Resources.GetString(Resource.String.cat_test_series);
                case (ProductType.SELF_ASSESSMENT):
                    return context.Resources.GetString(Resource.String.cat_self_assessment);
                case (ProductType.BOOK):
                    return context.Resources.GetString(Resource.String.cat_book);
                case (ProductType.trainingProgram):
                    return context.Resources.GetString(Resource.String.cat_training_program);
            }
            return null;
        }



        /// <summary>
        /// Builds "done/total label" texts for a training program, and the TPStatus read from the
        /// database replaces the new instance created first. Take 3 mandatory courses with 2 done
        /// and 1 optional with 0 done. mandatoryStatus is "2/3" with the plural courses label and
        /// the completed label. optionalStatus is "0/1" with the singular choose-course label and
        /// the completed label. combinedStatus joins both counts with ", " and leaves out the
        /// completed label.
        /// </summary>
        public static Home.TPStatus GetTPCourseStatusMessageB2B(Context context, int trainingProgramId, string sessionName)
        {
            Home.TPStatus status = new Home.TPStatus();
            Home.Product trainingProgram = DBService.GetDB().GetProduct(trainingProgramId);
            status = DBService.GetDB().GetTrainigProgramStatusB2B(trainingProgramId, sessionName);

            // Each label starts with a space so it can follow the count directly; plural labels
            // are picked only when a total is greater than 1.
            string mandatoryText = " " + context.Resources.GetString(Resource.String.enrol_course);
            string optionalText = " " + context.Resources.GetString(Resource.String.enrol_choose_course);
            string coursesMandatoryText = " " + context.Resources.GetString(Resource.String.enrol_courses);
            string coursesOptionalText = " " + context.Resources.GetString(Resource.String.enrol_chosen_courses);
            string completedText = " " + context.Resources.GetString(Resource.String.enrol_completed);

            string mandatoryCourseStatus = status.mandatoryCourseCompletedCount.ToString() + "/" + trainingProgram.MandatoryCourses.ToString() + (trainingProgram.MandatoryCourses > 1 ? coursesMandatoryText : mandatoryText);
            string optionalCourseStatus = status.optionalCourseCompletedCount.ToString() + "/" + trainingProgram.OptionalCourses.ToString() + (trainingProgram.OptionalCourses > 1 ? coursesOptionalText : optionalText);
            string combinedStatus = null;
            // A part is added only when its total is above zero. With no mandatory courses
            // combinedStatus is still null, and null += text gives just the text. With neither
            // kind, combinedStatus stays null.
            if (trainingProgram.MandatoryCourses > 0)
            {
                status.mandatoryStatus = mandatoryCourseStatus + completedText;
                combinedStatus = mandatoryCourseStatus;

            }
            if (trainingProgram.OptionalCourses > 0)
            {
                combinedStatus += (combinedStatus != null ? ", " : "") + optionalCourseStatus;
                status.optionalStatus = optionalCourseStatus + completedText;
            }
            status.combinedStatus = combinedStatus;
            return status;
        }

        internal static String GetAdminApprovalText(Context context, bool adminApproval)
        {
            return context.Resources.GetString(adminApproval ? Resource.String.admin_for_approval_txt : Resource.String.on_complete_availability_txt);
        }

        /// <summary>
        /// Picks an enrollment message by numeric status code. Codes 1 to 4 have their own
        /// branches, and every other code uses the seat check. Free seats are AvailableSeats minus
        /// EnrolledUserCount. With 30 and 30 there are 0 free, so the text is the waitlist one when
        /// IsWaitList is set and the no-seats one otherwise. With 30 and 28 it is the enroll text,
        /// or the enroll-with-approval text.
        /// </summary>
        internal static String GetEnrollStatusMsg(Context context, Home.Enrolments enrollment)
        {
            switch (enrollment.Status)
            {
                default:
                    string msg = (enrollment.AvailableSeats - enrollment.EnrolledUserCount) > 0 ? context.Resources.GetString(enrollment.IsAdminApproval ? Resource.String.status_enroll_approval : Resource.String.status_enroll) : context.Resources.GetString(enrollment.IsWaitList ? Resource.String.status_waitlist : Resource.String.status_no_seats);
                    return msg;
                case 1:
                    // An EnrollActionBy of 1 returns the instructor-enrolled text before the
                    // approval flag is looked at. Otherwise the text ends with a space, followed
                    // by the unenroll hint only when IsUnEnrollment is set.
                    if (enrollment.EnrollActionBy == 1)
                        return context.Resources.GetString(Resource.String.status_instructor_enrolled);
                    return context.Resources.GetString(enrollment.IsAdminApproval ? Resource.String.status_pending_approval : Resource.String.status_enrolled) + " " +
                            (enrollment.IsUnEnrollment ? context.Resources.GetString(Resource.String.status_unenroll_txt) : "");
                case 3:
                    return context.Resources.GetString(Resource.String.status_rejected);
                case 2:
                    // As in code 1, the message ends with a space, and the leave-waitlist hint
                    // follows only when IsUnEnrollment is set.
                    return context.Resources.GetString(enrollment.IsAdminApproval ? Resource.String.status_waitlist_approval : Resource.String.status_joined_waitlist)
                            + " " + (enrollment.IsUnEnrollment ? context.Resources.GetString(Resource.String.status_leave_waitlist_text) : "");
                case 4:
                    // An UnEnrollActionBy of 1 returns the instructor-unenrolled text. Otherwise
                    // the same seat check as the default branch picks the message.
                    if (enrollment.UnEnrollActionBy == 1)
                        return context.Resources.GetString(Resource.String.status_instructor_unenrolled);
                    else
                    {
                        var msge = (enrollment.AvailableSeats - enrollment.EnrolledUserCount) > 0 ? context.Resources.GetString(enrollment.IsAdminApproval ? Resource.String.status_enroll_approval : Resource.String.status_enroll) : context.Resources.GetString(enrollment.IsWaitList ? Resource.String.status_waitlist : Resource.String.status_no_seats);
                        return msge;
                    }
            }
        }
    }

}
