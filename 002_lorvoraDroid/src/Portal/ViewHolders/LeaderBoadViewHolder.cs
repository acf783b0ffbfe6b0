/*
 * Holds the views of one leaderboard row. They are looked up once from the item view, so the
 * adapter can bind the rank, name, department and score text, the rank image and both containers
 * without searching again.
 */
using AndroidX.RecyclerView.Widget;
using AndroidX.CardView.Widget;

using Android.Views;
using Android.Content;
using Android.Widget;
using Android.OS;

namespace lorvora.Droid.Portal.ViewHolders
{
    public class LeaderBoadViewHolder : RecyclerView.ViewHolder
    {
        public TextView rankText { get; set; }
        public TextView smallNameText { get; set; }
        public TextView nameText { get; set; }
        public ImageView rankImage { get; set; }
        public TextView departmentText { get; set; }
        public TextView scoreText { get; set; }
        public LinearLayout cardContainer { get; set; }
        public LinearLayout linerLayout { get; set; }

        /// <summary>
        /// Each property is found by ID inside itemView. An ID that is absent from the inflated row
        /// layout leaves its property null, so the binding code must not assume that every view is
        /// present.
        /// </summary>
        public LeaderBoadViewHolder(View itemView) : base(itemView)
        {
            rankText = itemView.FindViewById<TextView>(Resource.Id.leaderboard_item_rank);
            rankImage = itemView.FindViewById<ImageView>(Resource.Id.leaderboard_item_rank_image);
            smallNameText = itemView.FindViewById<TextView>(Resource.Id.portal_featured_img_title_small);
            nameText = itemView.FindViewById<TextView>(Resource.Id.leaderboard_item_card_name_text);
            departmentText = itemView.FindViewById<TextView>(Resource.Id.leaderboard_item_card_department);
            scoreText = itemView.FindViewById<TextView>(Resource.Id.leaderboard_item_card_score);
            linerLayout = itemView.FindViewById<LinearLayout>(Resource.Id.linerLayout);
            cardContainer = itemView.FindViewById<LinearLayout>(Resource.Id.fragment_top3_item_card_container);
        }
    }
}
