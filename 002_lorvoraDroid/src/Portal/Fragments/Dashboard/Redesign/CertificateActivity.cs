/*
 * Shows one certificate PDF at full width and lets the user share it. OnCreate initialises PDFNet
 * first and stops with an error dialog if that fails. It then reads the file path and course name
 * from the launching Intent, opens the file through OpenPDF and wires the share button. OpenPDF
 * sets filepathname from Utils.prepareScreenshot only after the PDF opens. The share handler does
 * nothing while that field is null, so a missing or unreadable file leaves sharing without effect.
 */
using System;
using System.IO;
using Android.App;
using AndroidX.Core.App;
using pdftron;
using pdftron.PDF;
using AndroidX.AppCompat.App;
using Android.OS;
using AndroidX.AppCompat.Widget;
using Android.Views;
using Android.Widget;
using lorvora.Droid.Portal.Adapters.Redesign;
using lorvora.Droid.Helpers;
using Android.Content.PM;
using Android.Graphics;
using Android.Views.InputMethods;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace lorvora.Droid.Portal.Fragments.Dashboard.Redesign
{
    [Activity(Theme = "@style/Theme.BookShelf", WindowSoftInputMode = SoftInput.StateHidden, ScreenOrientation = ScreenOrientation.Portrait)]
    public class CertificateActivity : AppCompatActivity
    {
        private string _pdfFilePath;
        private Button _shareBtn;
        /// <summary>
        /// Replaced in OnCreate by the "Productname" extra, which is null when the launching Intent
        /// did not set it.
        /// </summary>
        private String CourseName = " COURSE_NAME";
        private PDFViewCtrl mPdfViewCtrl;
        private Bitmap _bitmap;
        /// <summary>
        /// Set only by a successful OpenPDF; the share click handler tests it for null before
        /// sharing.
        /// </summary>
        private string filepathname;
        private Toolbar _toolbar;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                // Initialisation comes before the layout holding the PDFViewCtrl is inflated. On
                // failure the method returns before SetContentView, so no toolbar, viewer or share
                // button is set up.
                PDFNet.Initialize(this, Resource.Raw.my_trn_key, "YOUR_PDFTRON_LICENSE_KEY");
            }
            catch (pdftron.Common.PDFNetException e)
            {
                ShowPDFError(e.Message);
                return;
            }
            SetContentView(Resource.Layout.activity_certificate);
            SetupToolbar();
            // These keys match the extras CreditViewAll.ViewCertificate puts on the Intent.
            _pdfFilePath = Intent.GetStringExtra("Certificate");
            CourseName = Intent.GetStringExtra("Productname");
            mPdfViewCtrl = FindViewById<PDFViewCtrl>(Resource.Id.myPDFViewCtrl);
            mPdfViewCtrl.PageViewMode = PDFViewCtrl.PageViewModes.FitWidth;
            _shareBtn = FindViewById<Button>(Resource.Id.shareBtn);
            if (_pdfFilePath != null)
            {
                OpenPDF(_pdfFilePath);
            }
            else
            {
                // With no path the viewer stays empty and filepathname stays null.
                Utils.ShowDialog(this, Resources.GetString(Resource.String.file_failed_to_open_title), Resources.GetString(Resource.String.file_failed_to_open), Resources.GetString(Resource.String.okay), false, true, true, null, false, false);
            }

            _shareBtn.Click += (s, e) =>
            {
                if (filepathname != null)
                {
                    Utils.ShareCourseCertificate(this, filepathname, CourseName);
                }
            };
            // The button is enabled here whether or not a file opened; the null test in the click
            // handler covers the failed cases.
            ShareButtonEnable(true);
        }
        private void SetupToolbar()
        {
            _toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(_toolbar);
            SupportActionBar.SetDisplayShowTitleEnabled(false);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_arrow_back);
        }
        /// <summary>
        /// Enabled shows full opacity; disabled dims the button to 0.3 opacity.
        /// </summary>
        private void ShareButtonEnable(bool isEnable)
        {
            _shareBtn.Enabled = isEnable;
            if (isEnable)
            {
                _shareBtn.Alpha = 1.0f;
            }
            else
            {
                _shareBtn.Alpha = 0.3f;
            }
        }
        /// <param name="path"> a path to the file including filename and path name (i.e. path = "/mnt/sdcard/samples.pdf")
        /// This function opens the specified file.
        /// </param>
        private void OpenPDF(string path, string password = "")
        {
            Android.Net.Uri uri;

            // File.Exists is also false for a null or empty path, so those reach the not-found
            // dialog.
            if (File.Exists(path))
            {
                uri = Android.Net.Uri.FromFile(new Java.IO.File(path));
            }
            else
            {
                ShowPDFError(Resources.GetString(Resource.String.file_not_found));
                return;
            }

            try
            {
                mPdfViewCtrl.OpenPDFUri(uri, password);
                //set the background for the pdf
                mPdfViewCtrl.SetClientBackgroundColor(255, 255, 255, false);
                // This runs only after OpenPDFUri succeeds. An exception from either call lands in
                // the catch below, is reported as "not a PDF", and leaves filepathname null.
                filepathname = Utils.prepareScreenshot(this, path,CourseName,false);
            }
            catch (System.Exception e1)
            {
                ShowPDFError(Resources.GetString(Resource.String.not_a_pdf));
            }
        }

        private void ShowPDFError(string msg)
        {

            Utils.ShowDialog(this, Resources.GetString(Resource.String.file_is_invalid), msg, Resources.GetString(Resource.String.okay), true, true, true, null, false, false);
        }
        /// <summary>
        /// The toolbar's back arrow finishes the activity; any other item is reported as unhandled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                base.Finish();
                return true;

            }

            return false;
        }
    }
}
