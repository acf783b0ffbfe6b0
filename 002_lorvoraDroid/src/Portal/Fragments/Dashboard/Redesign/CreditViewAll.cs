/*
 * Lists the user's credit summaries from the local database and fetches certificates for viewing
 * or sharing. OnCreate loads two lists from DBService and computes a card width. It hands both to
 * CreditSummaryAdapter along with this activity as its Icallback. getPdf takes a certificate id
 * and a VIEW or SHARE index, shows a progress dialog and runs a CertificateCommand. callback
 * parses the returned certificate JSON and checks connectivity and storage permission.
 * startDownloadandShare then downloads the file into the certificate folder and sends it to
 * CertificateActivity for VIEW, or to Utils.prepareScreenshot for SHARE. mCertificate,
 * _certificateMainValue and _productname carry one request's state across these asynchronous
 * steps, so a second request overwrites them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Snackbar;
using ZalnoFen;
using ZalnoFen.Commands;
using lorvora.Droid.Portal.Adapters.Redesign;
using ZalnoFen.Model.Dashboard;
using ZalnoFen.ViewModel;
using lorvora.Droid.Portal.ItemDecoration;
using Snackbar = Google.Android.Material.Snackbar.Snackbar;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using pdftron;
using Android.Content;
using ZalnoFen.offline;

namespace lorvora.Droid.Portal.Fragments.Dashboard.Redesign
{
    [Activity(Theme ="@style/Theme.BookShelf", WindowSoftInputMode =SoftInput.StateHidden,ScreenOrientation = ScreenOrientation.Portrait,Label ="")]
    public class CreditViewAll : AppCompatActivity,Icallback
    {
        RecyclerView _creditView;
        int _statsCellWidth;
        int _spacing;
        CreditSummaryAdapter _creditAdapter;
        List<CreditDetails> _creditDetailsList;
        List<UserAssignmentStatusSummary> _creditListdata;
        /// <summary>
        /// SHARE and VIEW are the values getPdf stores in _certificateMainValue; callback and the
        /// download handler branch on them.
        /// </summary>
        private int SHARE = 2;
        private int VIEW = 1;
        /// <summary>
        /// Set by the download handler to the path where the certificate was written.
        /// </summary>
        private string pathToNewFile;
        int _certificateMainValue;
        Certificate mCertificate;
        /// <summary>
        /// Request code passed to RequestPermissions and matched in OnRequestPermissionsResult.
        /// </summary>
        private const int STORAGE_PERMISSION_CODE = 200;
        protected Snackbar _rationalSnackBar;
        private RelativeLayout _parentLayout;
        Toolbar _toolbar;
        string _productname;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ipc_credit_viewall_layout);
            _creditView = FindViewById<RecyclerView>(Resource.Id.creditRecycler);
            _parentLayout = FindViewById<RelativeLayout>(Resource.Id.parentLayout);
            // PDFNet is initialised here before any certificate work, as CertificateActivity also
            // does.
            // A refused licence leaves the list working; the certificate work meets the refusal in
            // its own error paths.
            try
            {
                global::pdftron.PDFNet.Initialize(this, Resource.Raw.my_trn_key, "YOUR_PDFTRON_LICENSE_KEY");
            }
            catch (global::pdftron.Common.PDFNetException)
            {
            }
            // Order matters: getDBdata and the width calculation must run before SetSummaryView,
            // because the adapter is built from _creditDetailsList, _creditListdata and
            // _statsCellWidth.
            SetupToolbar();
            getDBdata();
            CalculateSummaryCardWidth();
            SetRecyclerDecorations();
            
            SetSummaryView();
        }

        private void SetupToolbar()
        {
            _toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(_toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowTitleEnabled(true);
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_arrow_back);
        }

        /// <summary>
        /// Two separate queries feed the adapter: per-assignment credit details and the credit
        /// summary rows.
        /// </summary>
        private void getDBdata()
        {
            _creditDetailsList = DBService.GetDB().FetchAllAssignmentsCreditDetails();
            _creditListdata = DBService.GetDB().FetchAssignmentsCriditSummaryDetails();
        }
        private void SetRecyclerDecorations()
        {
            int columnCount = Resources.GetInteger(Resource.Integer.credit_column_count);

            _spacing = (int)Resources.GetDimension(Resource.Dimension.credit_inter_item_dashboard_spacing);
            var displayMetrics = Resources.DisplayMetrics;
            // Each card gets 90% of the screen width, minus the gaps between columns, divided by
            // the column count. For example, 1080 px width, 16 px spacing and 2 columns gives (972
            // - 16) / 2 = 478 px; the int cast truncates any fraction.
            _statsCellWidth = (int)((0.9 * displayMetrics.WidthPixels - _spacing * (columnCount - 1)) / columnCount);
            // Each call adds another decoration, so this runs once, from OnCreate.
            _creditView.AddItemDecoration(new EqualSpacingItemDecoration(_spacing));
        }
        
        private void SetSummaryView()
        {
            _creditView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            _creditAdapter = new CreditSummaryAdapter(this, _statsCellWidth, _creditDetailsList,this, _creditListdata);
            _creditView.SetAdapter(_creditAdapter);
        }
        /// <summary>
        /// Same width formula as SetRecyclerDecorations, without adding a decoration.
        /// </summary>
        private void CalculateSummaryCardWidth()
        {
            int columnCount = Resources.GetInteger(Resource.Integer.credit_column_count);
            _spacing = (int)Resources.GetDimension(Resource.Dimension.credit_inter_item_dashboard_spacing);
            var displayMetrics = Resources.DisplayMetrics;
            _statsCellWidth = (int)((0.9 * displayMetrics.WidthPixels - _spacing * (columnCount - 1)) / columnCount);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                Finish();
                return true;

            }
            return false;
        }

        /// <summary>
        /// Downloads mCertificate.FilePath, which callback has already checked is not empty. The
        /// completion handler must be attached before DownloadDataAsync starts the transfer.
        /// </summary>
        private void startDownloadandShare()
        {
            System.Net.WebClient client = new System.Net.WebClient();
            try
            {
                client.DownloadDataCompleted += new System.Net.DownloadDataCompletedEventHandler((s, e) =>
                {
                    try
                    {
                        // The progress dialog closes first, so it goes away even when writing
                        // fails. Reading e.Result throws when the download failed, and the catch
                        // below absorbs that.
                        Utils.CancelProgressDialog();
                        byte[] bytes = e.Result;
                        string root = Utils.StorageCertificatePath(this);
                        //create app folder name if it does not exis
                        if (!Directory.Exists(root))
                        {
                            Directory.CreateDirectory(root);
                        }

                        // GetFileName keeps only the last segment of mCertificate.FileName, so
                        // "a/b/cert.pdf" is written as root/cert.pdf. A file of the same name is
                        // overwritten by WriteAllBytes.
                        pathToNewFile = System.IO.Path.Combine(root, System.IO.Path.GetFileName(mCertificate.FileName));

                        File.WriteAllBytes(pathToNewFile, bytes);
                        if (_certificateMainValue == VIEW)
                        {
                            ViewCertificate(pathToNewFile);
                        }
                        else if (_certificateMainValue == SHARE)
                        {
                            // The returned path is not kept here; sharing is left to
                            // prepareScreenshot with its last argument true, whereas
                            // CertificateActivity passes false.
                            Utils.prepareScreenshot(this, pathToNewFile, _productname, true);

                        }


                    }
                    catch (System.Exception ex)
                    {
                        Utils.CancelProgressDialog();
                    }


                });

                // A malformed FilePath makes the Uri constructor throw; the outer catch then
                // closes the progress dialog and no download starts.
                var uri = new Uri(mCertificate.FilePath);

                client.DownloadDataAsync(uri);
            }
            catch (System.Exception ex)
            {
                Utils.CancelProgressDialog();
            }
        }

        /// <summary>
        /// Runtime permissions apply from API 23 (M); below that the download starts directly. The
        /// granted check looks only at read permission, while the rationale check uses write
        /// permission and the request asks for both.
        /// </summary>
        protected void CheckForStoragePermision()
        {
            if ((int)Android.OS.Build.VERSION.SdkInt >= (int)BuildVersionCodes.M)
            {

                if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.ReadExternalStorage) == Permission.Granted)
                {
                    this.startDownloadandShare();
                    return;
                }
                if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Manifest.Permission.WriteExternalStorage))
                {
                    // The snackbar stays until OnRequestPermissionsResult dismisses it; the
                    // permission request below is made whether or not it was shown.
                    _rationalSnackBar = Snackbar.Make(_parentLayout, Resource.String.rational_external_storage_permission,
                        Snackbar.LengthIndefinite)
                        .SetAction("", view =>
                        {
                        });
                    _rationalSnackBar.Show();
                }
                RequestPermissions(new string[] { Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage },
                    STORAGE_PERMISSION_CODE);
            }
            else
            {
                this.startDownloadandShare();
            }
        }
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // The rationale snackbar is dismissed whatever the result.
            if (_rationalSnackBar != null && _rationalSnackBar.IsShown)
            {
                _rationalSnackBar.Dismiss();
            }
            if (requestCode == STORAGE_PERMISSION_CODE)
            {
                // Received permission result for READ_EXTERNAL_STORAGE  permission
                if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                {
                    this.startDownloadandShare();


                }
                else
                {
                    // On denial the progress dialog opened by getPdf is closed, so the screen is
                    // not left blocked.
                    Utils.CancelProgressDialog();
                    Snackbar.Make(_parentLayout, Resource.String.storage_permission_denied, 0)
                        .SetAction("OK", view => { })
                        .Show();
                }
            }
        }

        /// <summary>
        /// Passes the saved path and product name under the "Certificate" and "Productname" keys
        /// that CertificateActivity reads.
        /// </summary>
        private void ViewCertificate(string newpath)
        {
            Utils.CancelProgressDialog();
            Intent activity;
            
                activity = new Intent(this, typeof(CertificateActivity));
                activity.PutExtra("Certificate", newpath);
                activity.PutExtra("Productname", _productname);
                StartActivity(activity);
           
        }
        /// <summary>
        /// index should be VIEW or SHARE. The product name and index are stored before the command
        /// runs because the asynchronous callback and the download handler read them later.
        /// </summary>
        public void getPdf(int certificate, int index,string productname)
        {
            _productname = productname;
            Utils.ShowProgressDialog(this, Resources.GetString(Resource.String.please_wait));
            _certificateMainValue = index;
            CertificateCommand command = new CertificateCommand();
            command.certificateid = certificate;
            CertificateViewModel viewModel = new CertificateViewModel();
            command.callbackListener = (status, data) => this.callback(status, data);
            viewModel.Execute(command);
        }
        private void callback(ZalnoFen.Enumerations.APIResponseStatus status, string data)
        {
            // On an error or an internal error the message is shown as is and no download starts.
            if (status == ZalnoFen.Enumerations.APIResponseStatus.ERROR || status == ZalnoFen.Enumerations.APIResponseStatus.INTERNAL_ERROR)
            {
                Utils.CancelProgressDialog();
                Toast.MakeText(this, data, ToastLength.Short).Show();
                return;
            }

            var settings = new Newtonsoft.Json.JsonSerializerSettings()
            {
                NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
                MissingMemberHandling = Newtonsoft.Json.MissingMemberHandling.Ignore
            };
            // Only the "certificate" object of the response is deserialized. The settings skip
            // null values and unknown members, so extra or empty fields do not stop parsing.
            var data1 = Newtonsoft.Json.Linq.JObject.Parse(data)["certificate"];
            var certificateList = Newtonsoft.Json.JsonConvert.DeserializeObject<Certificate>(data1.ToString(), settings);
            this.mCertificate = certificateList;

            // An empty file path stops here, before any connectivity or permission step.
            if (string.IsNullOrEmpty(certificateList.FilePath))
            {
                Utils.CancelProgressDialog();
                Utils.ShowDialog(this, Resources.GetString(Resource.String.pdf_file_failed_to_download_title), Resources.GetString(Resource.String.pdf_file_failed_to_download), Resources.GetString(Resource.String.okay), false, true, true, null, false, false);
                return;
            }
            // Both branches do the same connectivity and permission steps; VIEW and SHARE diverge
            // only in the download completion handler.
            if (this._certificateMainValue == VIEW)
            {
                if (Utils.Isconnected())
                {
                    CheckForStoragePermision();
                }
                else
                {
                    Utils.CancelProgressDialog();
                    Utils.ShowDialog(this, Resources.GetString(Resource.String.please_check_your_connectivity), Resources.GetString(Resource.String.please_turn_on_your_wifi_or_mobile_data_before_trying_to_download_pdf), Resources.GetString(Resource.String.okay), false, true, true, null, false, false);
                }

            }
            else if (this._certificateMainValue == SHARE)
            {
                if (Utils.Isconnected())
                {
                    CheckForStoragePermision();
                }
                else
                {
                    Utils.CancelProgressDialog();
                    Utils.ShowDialog(this, Resources.GetString(Resource.String.please_check_your_connectivity), Resources.GetString(Resource.String.please_turn_on_your_wifi_or_mobile_data_before_trying_to_download_pdf), Resources.GetString(Resource.String.okay), false, true, true, null, false, false);
                }

            }
        }
        /// <summary>
        /// Cancels the load on any SSL error, so a page with a certificate problem is not shown.
        /// </summary>
        public class WebViewClientAuthentication : WebViewClient
        {
            public override void OnReceivedSslError(global::Android.Webkit.WebView view, global::Android.Webkit.SslErrorHandler handler, global::Android.Net.Http.SslError error)
            {
                handler.Cancel();
            }
        }

        /// <summary>
        /// OnPause and OnResume bracket each visible period of the Creditboard screen with an
        /// ActivityDestroyed and an ActivityStarted event.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            lorvora.Droid.Helpers.KpiAnalyticsManager.GetInstance().CaptureScreenEventAsync(KPIAnalyticsKey.ScreenName.Creditboard, KPIAnalyticsKey.TimeCapture.ActivityDestroyed);
        }

        protected override void OnResume()
        {
            base.OnResume();
            lorvora.Droid.Helpers.KpiAnalyticsManager.GetInstance().CaptureScreenEventAsync(KPIAnalyticsKey.ScreenName.Creditboard, KPIAnalyticsKey.TimeCapture.ActivityStarted);
        }
    }
}
