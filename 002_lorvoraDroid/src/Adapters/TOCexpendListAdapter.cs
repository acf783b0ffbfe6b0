/*
 * Shows a table of contents in an ExpandableListView. Groups are the top-level ITOCListItems, and
 * each group's children come from a dictionary keyed by that group item. UpdateData must run
 * before the list asks for counts, because GroupCount reads the group list directly. Tapping a
 * group with no children jumps to its page and finishes the activity. The more button expands or
 * collapses a group and records it in _currentSelection, which GetGroupView uses to highlight the
 * open group on rebind.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using Reader;
namespace lorvora.Droid.Adapters {
    public class TOCexpendListAdapter : BaseExpandableListAdapter {

        IPdfReaderViewController _readerController;
        FragmentActivity _activity;
        List<ITOCListItem> _tocParentItems;
        Dictionary<ITOCListItem, List<ITOCListItem>> _tocParentChildDictionary;
        /// <summary>
        /// Position of the group last expanded through the more button; -1 means none. Collapsing
        /// does not reset it, which is why the highlight also requires isExpanded.
        /// </summary>
        int _currentSelection = -1;
        public TOCexpendListAdapter(FragmentActivity activity) {
            _activity = activity;
            _readerController = ReaderApplication.GetInstance();
        }

        /// <summary>
        /// Keeps both sources by reference; nothing is rebuilt or notified here. Each group with a
        /// non-zero ChildrenCount needs a dictionary entry with at least that many items.
        /// </summary>
        public void UpdateData(List<ITOCListItem> tocItems, Dictionary<ITOCListItem, List<ITOCListItem>> tocParentChildDictionary) {
            _tocParentItems = tocItems;
            _tocParentChildDictionary = tocParentChildDictionary;
        }

        public override int GroupCount {
            get {
                return _tocParentItems.Count;
            }
        }

        public override bool HasStableIds {
            get {
                return true;
            }
        }

        /// <summary>
        /// TryGetValue overwrites the initial list, so a group with no entry gives null and
        /// indexing it throws. The child's title is returned as the Java object.
        /// </summary>
        public override Java.Lang.Object GetChild(int groupPosition, int childPosition) {
            List<ITOCListItem> list = new List<ITOCListItem>();
            _tocParentChildDictionary.TryGetValue(_tocParentItems[groupPosition], out list);
            return list[childPosition].Title;
        }

        public override long GetChildId(int groupPosition, int childPosition) {
            return childPosition;
        }

        /// <summary>
        /// The count comes from the group item's ChildrenCount, not from the dictionary list, so
        /// the two must agree for GetChild to stay in range.
        /// </summary>
        public override int GetChildrenCount(int groupPosition) {
            int childCount = _tocParentItems[groupPosition].ChildrenCount;
            if (childCount != 0) {
                return childCount;
            }
            return 0;
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent) {

            View view = convertView;
            ListViewBookmarkHolderChild viewHolder = null;
            if (view == null) {
                view = _activity.LayoutInflater.Inflate(Resource.Layout.expandable_child_layout, parent, false);
                viewHolder = new ListViewBookmarkHolderChild();
                viewHolder.childText = (TextView)view.FindViewById(Resource.Id.child_text);
                view.Tag = viewHolder;

            } else {
                viewHolder = (ListViewBookmarkHolderChild)view.Tag;
            }
            List<ITOCListItem> list = new List<ITOCListItem>();
            _tocParentChildDictionary.TryGetValue(_tocParentItems[groupPosition], out list);
            // Indents by level: level 2 is flush, level 3 gets seven leading spaces and level 4
            // gets eleven. Other levels leave the text as it was.
            if (list[childPosition].IndentLevel == 2) {
                viewHolder.childText.Text = GetChild(groupPosition, childPosition).ToString();
            } else if (list[childPosition].IndentLevel == 3) {
                viewHolder.childText.Text = "       " + GetChild(groupPosition, childPosition).ToString();
            } else if (list[childPosition].IndentLevel == 4) {
                viewHolder.childText.Text = "           "+ GetChild(groupPosition, childPosition).ToString();
            }

            return view;
        }

        public override Java.Lang.Object GetGroup(int groupPosition) {
            return _tocParentItems[groupPosition].Title;
        }

        public override long GetGroupId(int groupPosition) {
            return groupPosition;
        }

        /// <summary>
        /// Holds the group row's views and the click handlers last attached, so a rebind of a
        /// reused view can detach them before attaching new ones.
        /// </summary>
        class ListViewBookmarkHolder : Java.Lang.Object {
            public TextView parentText;
            public TextView parentLetterText;
            public LinearLayout layoutcolor;
            public Button moreButton;
            public EventHandler layoutClick;
            public EventHandler moreClick;

        }
        class ListViewBookmarkHolderChild : Java.Lang.Object {
            public TextView childText;
        }

        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent) {
            View view = convertView;
            ListViewBookmarkHolder viewHolder = null;
            if (view == null) {
                view = ((LayoutInflater)_activity.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.expandable_parent_list_layout, parent, false);
                viewHolder = new ListViewBookmarkHolder();
                viewHolder.layoutcolor = (LinearLayout)view.FindViewById(Resource.Id.layoutColor);
                viewHolder.parentText = (TextView)view.FindViewById(Resource.Id.child_text);
                viewHolder.parentLetterText = (TextView)view.FindViewById(Resource.Id.parent_text_letter);
                viewHolder.moreButton = (Button)view.FindViewById(Resource.Id.button_more);
                view.Tag = viewHolder;

            } else {
                viewHolder = (ListViewBookmarkHolder)view.Tag;
            }
            // Only level-1 groups get their title, letter and more-button state set. The title is
            // lower-cased, then title-cased in the current culture, so "INTRODUCTION TO PDF" shows
            // as "Introduction To Pdf". The letter is the first uppercase character of the raw
            // title ("I" here); a title with none keeps the previous letter.
            if (_tocParentItems[groupPosition].IndentLevel == 1) {
                string str = _tocParentItems[groupPosition].Title;
                string str1 = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(str.ToLower());
                viewHolder.parentText.Text = str1;
                for (int i = 0; i < str.Length; i++) {
                    if (char.IsUpper(str[i])) {
                        viewHolder.parentLetterText.Text = str[i].ToString();
                        break;
                    }

                }
                if (!_tocParentItems[groupPosition].HasChildren) {
                    viewHolder.moreButton.Visibility = ViewStates.Invisible;
                } else {
                    viewHolder.moreButton.Visibility = ViewStates.Visible;
                }

            }
            // Resets to the normal colours first, because the view may be reused from a
            // highlighted row. For example, expanding group 2 and then group 5 sets
            // _currentSelection to 5, so group 2 rebinds white even while still expanded.
            viewHolder.layoutcolor.SetBackgroundColor(new Color(ContextCompat.GetColor(viewHolder.layoutcolor.Context, Resource.Color.white)));
            viewHolder.parentText.SetTextColor(new Color(ContextCompat.GetColor(viewHolder.parentText.Context, Resource.Color.custom_primary_text)));

            if (isExpanded && groupPosition == _currentSelection) {
                viewHolder.layoutcolor.SetBackgroundColor(new Color(ContextCompat.GetColor(viewHolder.layoutcolor.Context, Resource.Color.darkblue)));
                viewHolder.parentText.SetTextColor(new Color(ContextCompat.GetColor(viewHolder.parentText.Context, Resource.Color.customtextwhite)));
                viewHolder.moreButton.Visibility = ViewStates.Visible;

            }

            // Each bind replaces the handler left by the previous bind of a reused view. A tap only
            // navigates for entries with no children, then closes the activity.
            if (viewHolder.layoutClick != null) viewHolder.layoutcolor.Click -= viewHolder.layoutClick;
            viewHolder.layoutClick = (object sender, EventArgs args) => {
                if (!_tocParentItems[groupPosition].HasChildren) {
                    _readerController.GotoPage(_tocParentItems[groupPosition].PageNumber);
                    _activity.Finish();
                }
            };
            viewHolder.layoutcolor.Click += viewHolder.layoutClick;

            // The handler checks the group's state at tap time. An expanded group is reset to
            // normal colours and collapsed; otherwise it becomes the current selection, is
            // highlighted and expanded. parent must be the ExpandableListView for these casts to
            // work.
            if (viewHolder.moreClick != null) viewHolder.moreButton.Click -= viewHolder.moreClick;
            viewHolder.moreClick = (object sender, EventArgs args) => {
                if (((ExpandableListView)parent).IsGroupExpanded(groupPosition)) {
                    viewHolder.layoutcolor.SetBackgroundColor(new Color(ContextCompat.GetColor(viewHolder.layoutcolor.Context, Resource.Color.white)));
                    viewHolder.parentText.SetTextColor(new Color(ContextCompat.GetColor(viewHolder.parentText.Context, Resource.Color.custom_primary_text)));
                    ((ExpandableListView)parent).CollapseGroup(groupPosition);
                    viewHolder.moreButton.Visibility = ViewStates.Visible;
                } else {
                    _currentSelection = groupPosition;
                    viewHolder.layoutcolor.SetBackgroundColor(new Color(ContextCompat.GetColor(viewHolder.layoutcolor.Context, Resource.Color.darkblue)));
                    viewHolder.parentText.SetTextColor(new Color(ContextCompat.GetColor(viewHolder.parentText.Context, Resource.Color.customtextwhite)));
                    ((ExpandableListView)parent).ExpandGroup(groupPosition);
                    viewHolder.moreButton.Visibility = ViewStates.Visible;

                }

            };
            viewHolder.moreButton.Click += viewHolder.moreClick;

            return view;
        }
        public override bool IsChildSelectable(int groupPosition, int childPosition) {
            return true;
        }
    }
}
