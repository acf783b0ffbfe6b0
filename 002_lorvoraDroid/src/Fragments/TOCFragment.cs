/*
 * Hosts two tabs that swap either the table of contents or the page thumbnail grid into
 * frame_container. Each resume builds a fresh TOC and shows it. The tab buttons flip their
 * Clickable flags so that only the tab not currently shown reacts.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Reader;


namespace lorvora.Droid.Fragments
{

  public  class TOCFragment:Fragment
    {
       public TOCFragment()
        {
        }

        TOC tocView;
        private Button _thumbnail;
        private Button _toc;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.TOCFragment, null);
            _toc = view.FindViewById<Button>(Resource.Id.toc);
            _thumbnail = view.FindViewById<Button>(Resource.Id.thumbnail);
            _thumbnail.Click += delegate
            {
                _thumbnail.Clickable = false;
                _toc.Clickable = true;
                FragmentTransaction transaction = FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.frame_container, new TOCThumbNail());
                transaction.Commit();
            };
            _toc.Click += delegate
            {
                _toc.Clickable = false;
                _thumbnail.Clickable = true;
                TOCdata();
            };
            return view;
        }
        public override void OnResume()
        {
            base.OnResume();
            // A new TOC on every resume means its OnCreate reloads the contents list from the
            // controller.
            tocView = new TOC();
            TOCdata();
        }

        /// <summary>
        /// Reuses the TOC made in OnResume, so it relies on OnResume having run first.
        /// </summary>
        public void TOCdata()
        {
            FragmentTransaction transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.frame_container, tocView);
            transaction.Commit();
        }
    }
}
