/*
 * Lists the review of one exam question. Row 0 shows the prompt with its sequence number, one row
 * per choice follows, and a final row gives the correct answer and feedback. Choice rows mark the
 * user's picks, read from a JSON answer string, and mark the correct choice. The correct-answer
 * text is built up in a field while choice rows bind, then shown and cleared by the last row, so
 * it depends on the choice rows binding before it.
 */
using System;
using System.Runtime;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

using Android.Util;
using Newtonsoft.Json;
using ZalnoFen.Model;
using ZalnoFen;
using ZalnoFen.com.dorvanor.reader.models;
using ExamTestInstance = ZalnoFen.com.dorvanor.reader.models.ExamTestInstance;

namespace lorvora.Droid.native_reader
{
    public class ICFExamReviewItemAdapter : RecyclerView.Adapter
    {
        private Context _context;
        private ExamTestInstance _examTestInstance;
        /// <summary>
        /// Zero-based index of the question within the exam's items.
        /// </summary>
        int _itemPositon;
        /// <summary>
        /// Labels of correct choices gathered while binding; the field is shared across all binds
        /// of this adapter.
        /// </summary>
        string answerOption = "";
        Newtonsoft.Json.JsonSerializerSettings settingsJson;
        public class ExamResultReviewHolder : RecyclerView.ViewHolder
        {
            public TextView questionAnswerText { get; set; }
            public TextView correctAnswer { get; set; }
            public TextView answerDescription { get; set; }
            public LinearLayout qalinearLayout { get; set; }
            public TextView qaindex { get; set; }
            public LinearLayout answerchecklayout { get; set; }
            public ExamResultReviewHolder(View itemView) : base(itemView)
            {

                qaindex = (TextView)itemView.FindViewById(Resource.Id.examqatextindex);
                questionAnswerText = (TextView)itemView.FindViewById(Resource.Id.answertext);
                correctAnswer = (TextView)itemView.FindViewById(Resource.Id.correct_answer);
                answerDescription = (TextView)itemView.FindViewById(Resource.Id.answer_des);
                qalinearLayout = (LinearLayout)itemView.FindViewById(Resource.Id.scorelinearLayout);
                answerchecklayout = (LinearLayout)itemView.FindViewById(Resource.Id.answercheck_layoutID);

            }
        }
        public ICFExamReviewItemAdapter(Context context, ExamTestInstance examTestInstance, int pos)
        {
            _context = context;
            _examTestInstance = examTestInstance;
            _itemPositon = pos;
            // When reading the user's answer, null JSON values and members without a matching
            // property are ignored.
            settingsJson = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
                ,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {

                var item = (ExamResultReviewHolder)holder;

                // Prompt row plus one per choice plus the answer row: 4 choices give 6 rows, with
                // the answer row at 5.
                int itemCount = _examTestInstance.items[_itemPositon].choiceInteraction.simpleChoices.Count + 2;
                if (itemCount > 0)
                {
                    // Both layouts are hidden first because rows are recycled; each branch then
                    // shows the one it needs.
                    item.answerchecklayout.Visibility = ViewStates.Gone;
                    item.qalinearLayout.Visibility = ViewStates.Gone;

                    if (position == 0)
                    {
                        item.qalinearLayout.Visibility = ViewStates.Visible;
                        item.questionAnswerText.Text = _examTestInstance.items[_itemPositon].promptText;
                        item.qaindex.Text = _examTestInstance.items[_itemPositon].sequence.ToString();

                    }
                    else if (position == itemCount - 1)
                    {
                        item.answerchecklayout.Visibility = ViewStates.Visible;
                        if (_examTestInstance.items[_itemPositon].modelFeedback.Count > 0)
                        {
                            // Shown only when feedback exists. answerOption is then cleared so the
                            // next pass starts empty.
                            item.correctAnswer.Text = "Answer : " + answerOption;
                            answerOption = "";
                        }

                        item.answerDescription.Text = _examTestInstance.items[_itemPositon].modelFeedback[0].feedbackText;
                    }
                    else
                    {
                        item.qalinearLayout.Visibility = ViewStates.Visible;
                        // position - 1 maps the row to its choice, so row 1 is choice 0.
                        if (_examTestInstance.items[_itemPositon].choiceInteraction.simpleChoices[position - 1].correct)
                        {
                            // For item type "MR", each correct label is joined with ", ", as in
                            // "x, y". For other types the latest correct label replaces the
                            // earlier one.
                            if (_examTestInstance.items[_itemPositon].itemTypeShortForm.Equals("MR"))
                            {
                                answerOption = answerOption + (answerOption != "" ? ", " : "") + _examTestInstance.items[_itemPositon].choiceInteraction.simpleChoices[position - 1].label;
                            }
                            else
                            {
                                answerOption = _examTestInstance.items[_itemPositon].choiceInteraction.simpleChoices[position - 1].label;
                            }

                        }

                        item.questionAnswerText.Text = _examTestInstance.items[_itemPositon].choiceInteraction.simpleChoices[position - 1].label + " ";
                        item.qaindex.Text = CommonUtils.GetAlphabet(position - 1);

                        // The background and end drawable are reset because a recycled row may
                        // still carry a mark from another choice.
                        item.qalinearLayout.SetBackgroundResource(Resource.Drawable.ic_exam_frame);
                        item.questionAnswerText.SetCompoundDrawablesWithIntrinsicBounds(0, 0, 0, 0);
                        // The stored answer is a JSON list; its first and second entries are
                        // compared with this choice's id.
                        List<SubmitUserAnswer> submitUserAnswerList = JsonConvert.DeserializeObject<List<SubmitUserAnswer>>(_examTestInstance.items[_itemPositon].userAttemptDetails.userAnswer, settingsJson);
                        if (submitUserAnswerList != null && submitUserAnswerList.Count > 0 && submitUserAnswerList[0].Id == _examTestInstance.items[_itemPositon].choiceInteraction.simpleChoices[position - 1].id)
                        {
                            item.questionAnswerText.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.ic_exam_thickmark, 0);

                        }
                        // Read in its own try so that an answer with fewer than two entries leaves
                        // the row as it is.
                        try
                        {
                            if (submitUserAnswerList[1].Id == _examTestInstance.items[_itemPositon].choiceInteraction.simpleChoices[position - 1].id)
                            {
                                item.questionAnswerText.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.ic_exam_thickmark, 0);

                            }
                        }
                        catch (Exception e) { }
                        // Set last, so on a correct choice this checkmark replaces the tick for a
                        // user pick.
                        if (_examTestInstance.items[_itemPositon].choiceInteraction.simpleChoices[position - 1].correct)
                        {
                            item.questionAnswerText.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.ic_exam_checkmark_v2, 0);
                        }

                    }
                }
            }
            catch (Exception err)
            {
                // Any failure while binding is logged with a fixed message, and the row is left as
                // far as it got.
                CommonUtils.GetInstance().LogEvent("ICFExamReviewItemAdapter - OnBindViewHolder", new Dictionary<string, string> { { "Exception", "ICFExamReviewItemAdapter - OnBindViewHolder" } });
            }
        }

        public override int ItemCount
        {
            get
            {
                int itemcount = 0;
                try
                {
                    // 4 choices give 6 rows. An index past the item list is logged and yields 0
                    // rows.
                    itemcount = _examTestInstance.items[_itemPositon].choiceInteraction.simpleChoices.Count + 2;
                }
                catch (ArgumentOutOfRangeException e)
                {
                    CommonUtils.GetInstance().LogEvent("ICFExamReviewItemAdapter - ItemCount", new Dictionary<string, string> { { "Exception", e.Message } });
                }

                return itemcount;


            }
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            return new ExamResultReviewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.exam_scorelisted_layout, parent, false));
        }
    }
}
