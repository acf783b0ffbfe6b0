/*
 * Binds leaderboard entries to rows showing rank, name, department, score and the name's first
 * letter, with medal images for ranks one to three. The entry whose name equals the current-user
 * string resource gets a highlighted background. A divider in the third row appears only when some
 * entry's rank is above six.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.ViewHolders;
using ZalnoFen.Model.Dashboard;
using System.Collections.Generic;
using lorvora.Droid.Helpers;

namespace lorvora.Droid.Portal.Adapters.Redesign
{
    public class LeaderBoardDetailsAdapter : RecyclerView.Adapter
    {
        Context _context;
        int _cardWidth;
        List<LeaderBoard> _leaderboardDetailsList;

        public LeaderBoardDetailsAdapter(Context context, int cardWidth, List<LeaderBoard> leaderboardDetailsList)
        {
            _leaderboardDetailsList = leaderboardDetailsList;
            _context = context;
        }

        public override int ItemCount => _leaderboardDetailsList.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            LeaderBoard leaderboardDetails = _leaderboardDetailsList[position];
            LeaderBoadViewHolder leaderboardViewHolder = (LeaderBoadViewHolder)holder;
            leaderboardViewHolder.nameText.Text = leaderboardDetails.Name;
            leaderboardViewHolder.rankText.Text = leaderboardDetails.Rank.ToString();
            leaderboardViewHolder.departmentText.Text = leaderboardDetails.Department;
            leaderboardViewHolder.scoreText.Text = leaderboardDetails.Score.ToString();
            // The initial is the first character of the name, set only when the name has visible
            // text.
            if (!string.IsNullOrWhiteSpace(leaderboardDetails.Name)) leaderboardViewHolder.smallNameText.Text = leaderboardDetails.Name[0].ToString();

			leaderboardViewHolder.rankImage.Visibility = ViewStates.Visible;
			if (leaderboardDetails.Rank == 1)
			{
				leaderboardViewHolder.rankImage.SetImageResource(Resource.Drawable.redesign_leaderboard_rank_gold);
			}
			else if (leaderboardDetails.Rank == 2)
			{
				leaderboardViewHolder.rankImage.SetImageResource(Resource.Drawable.redesign_leaderboard_rank_silver);
			}
			else if (leaderboardDetails.Rank == 3)
			{
				leaderboardViewHolder.rankImage.SetImageResource(Resource.Drawable.redesign_leaderboard_rank_bronze);
			}
			else
			{
				// The medal image is shown before the branches and hidden here for ranks without
				// a medal.
				leaderboardViewHolder.rankImage.Visibility = ViewStates.Gone;
			}
            if (leaderboardDetails.Name == _context.Resources.GetString(Resource.String.leader_board_current_user))
            {
                leaderboardViewHolder.cardContainer.SetBackgroundResource(Resource.Drawable.header_background_box);
            }
            else
            {
                // Resource 0 clears the background; rows are recycled and would otherwise keep a
                // previous row's highlight.
                leaderboardViewHolder.cardContainer.SetBackgroundResource(0);
            }
            // Only the third row can show the divider: ranks 1 to 6 plus 9 show it, while ranks 1
            // to 6 alone hide it.
            if (position == 2)
            {
                for (int i = 0; i < _leaderboardDetailsList.Count; i++)
                {
					// The return leaves the method at the first rank above six; nothing follows
					// the loop, so no other binding is skipped.
					if (_leaderboardDetailsList[i].Rank > 6)
					{
						leaderboardViewHolder.linerLayout.Visibility = ViewStates.Visible;
						return;
					}
					else
					{
                        leaderboardViewHolder.linerLayout.Visibility = ViewStates.Gone;
					}
                }
            }
            else
            {
                // Every other row hides the divider, so a recycled third-row view does not carry
                // it over.
                leaderboardViewHolder.linerLayout.Visibility = ViewStates.Gone;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new LeaderBoadViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.card_shelf_leaderboard, parent, false));
        }
    }
}
