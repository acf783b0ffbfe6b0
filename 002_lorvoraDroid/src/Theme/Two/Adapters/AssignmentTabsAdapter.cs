/*
 * Shows one tab for each entry of a string array, labelled with how many assignments the dashboard
 * map holds for that tab, and keeps one tab selected. Tabs with an empty list get their own view
 * type and an empty layout, so they show no label. A tap on a non-empty tab moves the selection,
 * rebinds the old and new rows so SetStyle redraws both, and then tells the listener.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Theme.Two.ViewHolders;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using System;
using System.Collections.Generic;

namespace lorvora.Droid.Theme.Two.Adapters
{
    public class AssignmentTabsAdapter : RecyclerView.Adapter
    {
        Context _context;
        string[] _cardTypes;
        IShelfItemClickListener _listener;
        /// <summary>
        /// Looked up by casting the position to CourseCardTypes, so every position below ItemCount
        /// needs a key, or GetItemViewType and OnBindViewHolder throw KeyNotFoundException.
        /// </summary>
        Dictionary<CourseCardTypes, List<Assignment>> _dashboardData;
        int _selectedCardIndex, _previousSelection;

    public AssignmentTabsAdapter(Context context, Dictionary<CourseCardTypes, List<Assignment>> dashboardData, IShelfItemClickListener listener, int selectedIndex = 0, int assignmentType = 0)
    {
      _context = context;
      // assignmentType 0 picks the completed-assignment labels and any other value picks the
      // feedback labels; the array's length becomes ItemCount.
      _cardTypes = _context.Resources.GetStringArray(assignmentType == 0 ? Resource.Array.completed_assignment_card_type : Resource.Array.completed_feedback_card_type);
      _dashboardData = dashboardData;
      _listener = listener;
      _selectedCardIndex = selectedIndex;
    }
    
    public override int GetItemViewType(int position)
    {
      return (_dashboardData[(CourseCardTypes)position].Count == 0) ? 1 : 0; 
    }

    void OnClick(int pos, int viewType)
    {
      // Taps on the tab that is already selected are ignored, and so are all taps when no listener
      // was given. Example: with tab 0 selected, tapping tab 2 sets the previous index to 0 and
      // the selected index to 2, then rows 0 and 2 rebind.
      if (_listener != null && pos != _selectedCardIndex)
      {
        _previousSelection = _selectedCardIndex;
        _selectedCardIndex = pos;

        NotifyItemChanged(_previousSelection);
        NotifyItemChanged(_selectedCardIndex);

        _listener.OnShelfItemClicked(_selectedCardIndex, 10, null);
      }
    }

    public override int ItemCount => _cardTypes.Length;

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
      // Empty tabs are bound to EmptyAssignmentTabsHolder and left as inflated, so the cast below
      // only runs for non-empty tabs.
      if(_dashboardData[(CourseCardTypes)position].Count != 0)
      {
        var viewHolder = (AssignmentTabsHolder)holder;
        // A label L with three assignments reads "L(3)".
        viewHolder.Title.Text = _cardTypes[position] + "(" + _dashboardData[(CourseCardTypes)position].Count.ToString() + ")";
        // style
        SetStyle(position == _selectedCardIndex, viewHolder);
      }      
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
      if (viewType == 0)
        return new AssignmentTabsHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_assignment_tabs, parent, false), OnClick);
      else
        return new EmptyAssignmentTabsHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.empty_tabs, parent, false));
    }

    void SetStyle(bool selected, AssignmentTabsHolder viewHolder)
    {
      if (selected)
      {
        viewHolder.Title.SetTypeface(null, TypefaceStyle.Bold);
        viewHolder.Title.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.indicator_color)));
        viewHolder.IndicatorView.Visibility = ViewStates.Visible;
      }
      else
      {
        viewHolder.Title.SetTypeface(null, TypefaceStyle.Normal);
        viewHolder.Title.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.grey_d0)));
        viewHolder.IndicatorView.Visibility = ViewStates.Invisible;
      }     
    }
  }
}
