/*
 * Looks up the views of one leaderboard row (root layout, card, rank, name, department and score)
 * and exposes them as settable properties. It sets no text or style itself, so filling the views
 * is up to whatever binds the row.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Helpers;
using ZalnoFen.Model.Home;
using AndroidX.Fragment.App;
using Plugin.Connectivity;
using Android.Content.Res;
using AndroidX.ViewPager.Widget;
using ZalnoFen;
using Android.Graphics.Drawables;

namespace lorvora.Droid.Theme.Two.ViewHolders
{
    public class LeaderBoardViewHolder : RecyclerView.ViewHolder
    {
        public TextView Rank { get; set; }
        public TextView Name { get; set; }
        public TextView Department { get; set; }
        public TextView Score { get; set; }
        public CardView Card { get; set; }
        public LinearLayout RootView { get; set; }
       
        public LeaderBoardViewHolder(View view) : base(view)
        {
            // Each view is found once, when the holder is created, so binding reads these
            // properties instead of searching the layout again.
            RootView = (LinearLayout)view.FindViewById(Resource.Id.rootView);
            Card  = (CardView)view.FindViewById(Resource.Id.cardView); ;
            Rank = (TextView)view.FindViewById(Resource.Id.rank); ;
            Name = (TextView)view.FindViewById(Resource.Id.name); ;
            Department = (TextView)view.FindViewById(Resource.Id.department); ;
            Score = (TextView)view.FindViewById(Resource.Id.score); ;
        }
    }
}
