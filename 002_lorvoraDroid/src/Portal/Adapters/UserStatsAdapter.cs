/*
 * Shows the user's course stats as cards in a RecyclerView. The cards get their width from the
 * constructor, and their height too when square cards are requested. The counts shown stay at zero
 * until UpdateAssigntCount stores new values and redraws every card.
 */
using Android.Content;
using Android.Content.Res;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using ZalnoFen;
using ZalnoFen.Model.Dashboard;


namespace lorvora.Droid.Portal.Adapters
{
	public class UserStatsAdapter : RecyclerView.Adapter
	{
		

		#region Private Declarations

		/// <summary>
		/// Pixel width applied to each card's container; also used as its height when _squareCards
		/// is true.
		/// </summary>
		int _itemWidth;
        bool _squareCards;
        UserCourse _userData;
        UserCardVH categoryView;
	    private int _totalAssign;
	    private int _completedCount;

        #endregion

        #region Constructor


        public UserStatsAdapter(int itemWidth, bool squareCards, UserCourse data)
        {
            _userData = data;
            _itemWidth = itemWidth;
			_squareCards = squareCards;
		}
		#endregion

        public override int ItemCount
        {
            get
            {
                // The count comes from the UserCourse data, but only positions 0 and 1 have text
                // set in OnBindViewHolder.
                return _userData.PropertiesCount();
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            // Holds the most recently bound holder; each bind overwrites it.
            categoryView = (UserCardVH)holder;

            // The container's existing layout params object is changed in place, so the new size
            // applies to that view.
            ViewGroup.LayoutParams containerLayoutParams = categoryView.Container.LayoutParameters;

            containerLayoutParams.Width = _itemWidth;
			if (_squareCards)
			{
				containerLayoutParams.Height = _itemWidth;
			}
			
			switch (position)
            {
                case 0:
                    categoryView.Title.Text = "Courses Assigned";
                    categoryView.Value.Text = _totalAssign.ToString();
                    break;
                case 1:
                    categoryView.Title.Text = "Courses Completed";
                    categoryView.Value.Text = _completedCount.ToString();
                    break;
            }
        }

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
            return new UserCardVH(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.user_stats_card, parent, false));
		}

	    public void UpdateAssigntCount(int totalAssign, int completedCount)
	    {
	        _totalAssign = totalAssign;
	        _completedCount = completedCount;
	        // Rebinds every visible card so both counts show their new values.
	        NotifyDataSetChanged();
	    }

	    /// <summary>
	    /// Caches the card, title and value views once per inflated item, so binding does not look
	    /// them up again.
	    /// </summary>
	    public class UserCardVH : RecyclerView.ViewHolder
        {
            public CardView Container { get; set; }
            public TextView Title { get; set; }
            public TextView Value { get; set; }

            public UserCardVH(View itemView) : base(itemView)
            {
                Container = itemView.FindViewById<CardView>(Resource.Id.card);
                Title = itemView.FindViewById<TextView>(Resource.Id.title);
                Value = itemView.FindViewById<TextView>(Resource.Id.value);
            }
        }
    }
}
