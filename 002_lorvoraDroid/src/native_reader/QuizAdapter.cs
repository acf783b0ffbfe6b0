/*
 * Binds one quiz question to a RecyclerView. Row 0 shows the prompt and its sequence number, and
 * each later row shows one choice with a letter index. Choices the user already picked are
 * coloured and reported to the INavigation listener through ResetBackground(position, true).
 * Tapping a choice row reports ResetBackground(position, false) through the holder's click
 * handler.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using ZalnoFen;
using ZalnoFen.com.dorvanor.reader.models;
using System;
using System.Text;
using System.Text.RegularExpressions;

using PageClickCaller = System.Action<int, Android.Views.View>;
namespace lorvora.Droid.native_reader
{
    class QuizAdapter : RecyclerView.Adapter
    {

        Context _context;
        Item _questionItem;
        INavigation _listner;
        /// <summary>
        /// Passed to each holder as the PageClickCaller; the view is ignored and all highlighting
        /// is left to the listener.
        /// </summary>
        private void OnClick(int pos, View view)
        {

            _listner.ResetBackground(pos, false);
        }

        /// <summary>
        /// Size in sp, applied only to the prompt row.
        /// </summary>
        int QUESTIONTEXTSIZE = 18;

        public QuizAdapter(Context context, Item items, INavigation listner)
        {
            _context = context;
            _questionItem = items;
            _listner = listner;
        }

        /// <summary>
        /// One row per choice plus the prompt row, so 4 choices give 5 rows; there are no rows
        /// while no item is set.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                if (_questionItem != null)
                {
                    return _questionItem.choiceInteraction.simpleChoices.Count + 1;
                }
                else
                    return 0;
            }

        }
        public override long GetItemId(int position)
        {
            return position;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // OnCreateViewHolder creates only QuizPageHolder, so the cast yields a usable holder.
            var holderV = holder as QuizPageHolder;

            if (position == 0)
            {
                holderV.Title.Text = _questionItem.promptText;
                holderV.Title.SetTextSize(Android.Util.ComplexUnitType.Sp, QUESTIONTEXTSIZE);
                holderV.index.Text = _questionItem.sequence.ToString() + ".";
                holderV.index.SetTextSize(Android.Util.ComplexUnitType.Sp, QUESTIONTEXTSIZE);
                // Holders are recycled, so each branch sets the border visibility itself: visible
                // for the prompt, hidden for choices.
                holderV.ParentLayoutBorder.Visibility = ViewStates.Visible;
                return;
            }
            else
            {
                // Row positions are offset by the prompt row: row 1 shows choice 0 with the letter
                // from GetAlphabet(0).
                holderV.Title.Text = _questionItem.choiceInteraction.simpleChoices[position - 1].label;
                holderV.index.Text = CommonUtils.GetAlphabet(position - 1);
                holderV.ParentLayoutBorder.Visibility = ViewStates.Gone;


                // A new bordered background on every bind clears any selection colour left by a
                // recycled holder; the check below then reapplies it where needed.
                GradientDrawable drawable = new GradientDrawable();
                drawable.SetStroke(1, Android.Graphics.Color.Black);
                holderV.ParentLayout.Background = drawable;

                // "MR" items keep the user answer as text and match each choice id against its
                // separate tokens; other items compare the single selectedId.
                if (_questionItem.itemTypeShortForm.Equals("MR"))
                {
                    if (!string.IsNullOrWhiteSpace(_questionItem.userAttemptDetails?.userAnswer))
                    {
                        // Splitting on \W+ turns "12, 15" into "12" and "15", and ids must match a
                        // whole token, so choice 1 does not match "12".
                        if (Array.IndexOf(Regex.Split(_questionItem.userAttemptDetails.userAnswer, @"\W+"), _questionItem.choiceInteraction.simpleChoices[position - 1].id.ToString()) >= 0)
                        {
                            holderV.ParentLayout.SetBackgroundColor(Color.ParseColor(_context.Resources.GetString(lorvora.Droid.Resource.Color.nativeReaderQuizSelectionColor)));
                            _listner.ResetBackground(position, true);
                        }
                    }
                }
                else
                {
                    if (_questionItem.selectedId == _questionItem.choiceInteraction.simpleChoices[position - 1].id)
                    {
                        holderV.ParentLayout.SetBackgroundColor(Color.ParseColor(_context.Resources.GetString(lorvora.Droid.Resource.Color.nativeReaderQuizSelectionColor)));
                        _listner.ResetBackground(position, true);
                    }
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new QuizPageHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.custom_question_choice, parent, false), OnClick);
        }

        public class QuizPageHolder : RecyclerView.ViewHolder
        {
            public TextView Title { get; set; }
            public TextView index { get; set; }
            public RelativeLayout ParentLayout { get; set; }
            public RelativeLayout ParentLayoutBorder { get; set; }
            public QuizPageHolder(View itemView, PageClickCaller listener) : base(itemView)
            {
                Title = itemView.FindViewById<TextView>(Resource.Id.ChoiceTitle);
                index = itemView.FindViewById<TextView>(Resource.Id.IndexTextView);
                ParentLayout = itemView.FindViewById<RelativeLayout>(Resource.Id.ParentWrapper);
                ParentLayoutBorder = itemView.FindViewById<RelativeLayout>(Resource.Id.ParentWrapperBorder);

                // LayoutPosition is read when the click happens, so the reported row reflects the
                // holder's current place in the list.
                ParentLayout.Click += (sender, e) =>
                {
                    listener(base.LayoutPosition, itemView);


                };
            }
        }

    }

}
