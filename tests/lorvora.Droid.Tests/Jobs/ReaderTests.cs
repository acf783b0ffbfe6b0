using System.IO;
using Android.Content;
using Android.StandIn;
using lorvora.Droid.Activities;
using lorvora.Droid.Controllers;
using Reader;
using Xunit;
using SearchView = AndroidX.AppCompat.Widget.SearchView;
using PDFViewCtrl = pdftron.PDF.PDFViewCtrl;

namespace lorvora.Droid.Tests.Jobs
{
    /// <summary>
    /// Job 22's older reader screens over 006, begun behind PDFNet's licence check (which the stand-in refuses): a
    /// viewer holds the LMS stand-in's PDF and its controller is set in ReaderApplication, as PdfViewerActivity does
    /// once its viewer holds the document.
    /// </summary>
    [Collection("Device")]
    public class ReaderTests
    {
        readonly DeviceFixture device;

        public ReaderTests(DeviceFixture device)
        {
            this.device = device;
        }

        PDFViewCtrl OpenBook()
        {
            device.Home();
            string pdf = Path.Combine(device.Session.Server.State.DataDirectory, "sample.pdf");
            return device.Session.OnMain(() =>
            {
                var viewer = new PDFViewCtrl(Host.TopActivity, null);
                viewer.OpenPDFUri(Android.Net.Uri.FromFile(new Java.IO.File(pdf)), "");
                ReaderApplication.SetInstance(new PdfReaderViewController(viewer));
                return viewer;
            });
        }

        /// <summary>
        /// Job 22: the contents list the book's outline, its pages as thumbnails, and a tap on an entry goes to its page
        /// and closes them.
        /// </summary>
        [Fact]
        public void TheContentsListTheOutlineAndATapGoesToThePage()
        {
            PDFViewCtrl viewer = OpenBook();
            device.Open<ReaderContents>();
            string screen = device.Run("click thumbnail");
            Assert.Contains("RecyclerView recyclerView items=3", screen);
            Assert.Contains("TextView thumbnail_number \"3\"", screen);
            device.Run("click toc");
            screen = device.Run("item expListView 1");
            Assert.Contains("TextView child_text \"Welcome\"", screen);
            Assert.Contains("TextView child_text \"Safety\"", screen);
            Assert.Contains("TextView child_text \"Fire drills\"", screen);
            screen = device.Session.Run("item expListView 2");
            Assert.DoesNotContain("ReaderContents", screen);
            Assert.Equal(3, viewer.CurrentPage);
        }

        /// <summary>A search lists each line of the book that holds the key, with its page and chapter; a key in no line lists nothing.</summary>
        [Theory]
        [InlineData("EXIT", "leave by the nearest exit when the alarm sounds.")]
        [InlineData("ladder", null)]
        public void ASearchListsTheLinesThatHoldTheKey(string key, string line)
        {
            OpenBook();
            var search = device.Open<PdfSearchViewPager>();
            device.Session.OnMain(() => ((SearchView)search.OptionsMenu.FindItem(Resource.Id.search).ActionView).SetQuery(key, true));
            string screen = device.Run("screen");
            device.Run("back");
            Assert.Contains("ListView tocIdSearch", screen);
            if (line == null)
            {
                Assert.DoesNotContain("search_adapter_text", screen);
            }
            else
            {
                Assert.Contains("TextView search_adapter_chapter_name \"fire drills\"", screen);
                Assert.Contains("TextView search_adapter_page_num \"3\"", screen);
                Assert.Contains("TextView search_adapter_text \"" + line + "\"", screen);
            }
        }
    }
}
