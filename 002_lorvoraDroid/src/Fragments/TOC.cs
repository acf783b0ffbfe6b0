/*
 * Shows the reader's table of contents as a two-level expandable list and jumps to a page when a
 * child row is tapped. OnCreate pulls the flat list from the shared reader controller, and
 * GetTocParentItems groups it into level-1 parents, each mapped to the deeper entries that follow
 * it. OnCreateView then hands both to the adapter. Grouping has to finish before OnCreateView,
 * because UpdateFilter and the click handler read the parent list and dictionary it builds.
 */
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using lorvora.Droid.Adapters;
using Reader;
using System;
using System.Collections.Generic;

namespace lorvora.Droid.Fragments
{
    public class TOC:Fragment
    {
        /// <summary>
        /// Application-wide reader controller, used both for the contents data and for page
        /// navigation.
        /// </summary>
        private IPdfReaderViewController _readerController;
        TOCexpendListAdapter _tocAdapter;
        ExpandableListView _tocListView;
        List<ITOCListItem> _tocDataProvider;
        List<ITOCListItem> _tocParentItems;
        Dictionary<ITOCListItem, List<ITOCListItem>> _tocParentChildDictionary;
        public TOC()
        {
            _readerController = ReaderApplication.GetInstance();
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _tocDataProvider = _readerController.TOCList();
            GetTocParentItems();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.toc_view, container, false);
            _tocListView = (ExpandableListView)view.FindViewById(Resource.Id.expListView);
            _tocAdapter = new TOCexpendListAdapter(Activity);
            UpdateFilter();
            // A tapped child is found through its group's parent in the dictionary, so the group
            // order shown must match _tocParentItems. After the jump the hosting activity is
            // closed.
            _tocListView.ChildClick += (object sender, ExpandableListView.ChildClickEventArgs e) =>
            {
                _tocAdapter.NotifyDataSetChanged();
                List<ITOCListItem> c = new List<ITOCListItem>();
                _tocParentChildDictionary.TryGetValue(_tocParentItems[e.GroupPosition], out c);
                int pageNumber = c[e.ChildPosition].PageNumber;
                _readerController.GotoPage(pageNumber);
                Activity.Finish();
            };

            _tocListView.SetAdapter(_tocAdapter);
            return view;
        }

        void UpdateFilter()
        {
            // Null only if OnCreate has not run yet; the adapter is told to refresh either way.
            if (_tocParentItems != null)
            {
                _tocAdapter.UpdateData(_tocParentItems, _tocParentChildDictionary);
            }
            _tocAdapter.NotifyDataSetChanged();
        }
        /// <summary>
        /// Walks the flat list once. A level-1 entry becomes a parent, and if it has children the
        /// inner loop collects each following entry above level 1, at any depth, until the next
        /// level-1 entry or the end. It then steps i back so the outer increment lands on the entry
        /// that stopped it. Example: levels [1,2,2,1] give parent 0 with children 1 and 2; the
        /// inner loop stops with i at 3, i-- makes it 2, and the outer loop resumes at 3. Entries
        /// above level 1 that come before the first parent are dropped.
        /// </summary>
        void GetTocParentItems()
        {
            _tocParentItems = new List<ITOCListItem>();
            _tocParentChildDictionary = new Dictionary<ITOCListItem, List<ITOCListItem>>();

            if (_tocDataProvider != null && _tocDataProvider.Count != 0)
            {
                for (int i = 0; i < _tocDataProvider.Count; i++)
                {
                    if (_tocDataProvider[i].IndentLevel == 1)
                    {
                        _tocParentItems.Add(_tocDataProvider[i]);
                        ITOCListItem Parent = _tocDataProvider[i];
                        List<ITOCListItem> childFilter = new List<ITOCListItem>();
                        if (Parent.HasChildren)
                        {

                            // ++i is checked against the count before the item is read, so a parent
                            // flagged HasChildren that is last in the list gets no children.
                            for (ITOCListItem childItem = ++i < _tocDataProvider.Count ? _tocDataProvider[i] : null; childItem != null && childItem.IndentLevel > 1 && i < _tocDataProvider.Count; childItem = _tocDataProvider[i])
                            {
                                childFilter.Add(childItem);
                                i++;
                                if (i == _tocDataProvider.Count)
                                    break;
                            }
                            i--;
                        }

                        _tocParentChildDictionary.Add(Parent, childFilter);

                    }
                }
            }



        }

    }


}
