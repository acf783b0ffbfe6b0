/*
 * Draws three fixed tabs titled with the names of the SurveyAssignmentTabs values at positions 0
 * to 2, and keeps one of them selected. The field next holds the row last styled as selected:
 * SetStyle stores it during binding, and OnClick reads it as the row to clear. A tap on another
 * tab updates both fields, rebinds the two rows and passes the new tab to the listener.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Theme.Two.ViewHolders;
using ZalnoFen;
using ZalnoFen.Enumerations;
using System;

namespace lorvora.Droid.Theme.Two.Adapters
{
    public class SurveyTabs : RecyclerView.Adapter
    {
        Context _context;
        string[] _webinarTypes;
        IShelfItemClickListener _listener;
        SurveyAssignmentTabs _selectedCardIndex;
        int _previousSelection, next;

    public SurveyTabs(Context context, IShelfItemClickListener listener, SurveyAssignmentTabs selectedCardIndex)
    {
      _selectedCardIndex = selectedCardIndex;
      _context = context;
      _listener = listener;
    }

    void OnClick(int pos, int viewType)
    {
      if (_listener != null && pos != (int)_selectedCardIndex)
      {
        // Example: with tab 0 bound as selected, tapping tab 1 sets previous to 0 and next to 1,
        // and both rows rebind so the old one loses its bold style.
        _previousSelection = next;
        next = pos;
        _selectedCardIndex = (SurveyAssignmentTabs)pos;

        NotifyItemChanged(_previousSelection);
        NotifyItemChanged(next);
        _listener.OnShelfItemClicked(_selectedCardIndex, 1001, pos);
      }
    }

    public override int ItemCount => 3;

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
      var viewHolder = (AssignmentCourseTabsHolder)holder;
      // Enum.GetName returns null for a position with no matching constant, which leaves the title
      // empty.
      viewHolder.Title.Text = Enum.GetName(typeof(SurveyAssignmentTabs), position);
      // style
      SetStyle(position == (int)_selectedCardIndex, viewHolder, position);
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
      return new AssignmentCourseTabsHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_assignment_course_tabs, parent, false), OnClick);
    }

    void SetStyle(bool selected, AssignmentCourseTabsHolder viewHolder, int pos)
    {
      if (selected)
      {
        next = pos;
        viewHolder.Title.SetTypeface(null, TypefaceStyle.Bold);
        viewHolder.Title.SetTextColor(_context.Resources.GetColor(Resource.Color.black));
        viewHolder.Title.SetBackgroundColor(Color.ParseColor("#f49800"));
                viewHolder.Title.SetBackgroundResource(Resource.Drawable.custom_indicator_shape);
            }
      else
      {
        viewHolder.Title.SetTypeface(null, TypefaceStyle.Normal);
        viewHolder.Title.SetTextColor(_context.Resources.GetColor(Resource.Color.grey_f5));
        // Resource id 0 removes the background, which clears the indicator shape from a row that
        // lost the selection.
        viewHolder.Title.SetBackgroundResource(0);
      }
    }


  }
}
