/*
 * Shows a feedback or survey form as a scrolling list and records each answer as the user gives
 * it. The adapter lays the rows out as a heading row (feedback only), one row per question, and a
 * final submit row, and it maps each position to a view type and a question index. Each question
 * holder tags its options with option Ids and reports taps or edits to the adapter's OnClick with
 * its layout position, question type and answer. The adapter passes answers to
 * CommonUtils.ExtractResponses and reads stored answers back through GetFeedbackResponse when
 * binding, so a redrawn row shows what was recorded, while the submit row reaches
 * IFeedbackOptions.OnSubmit.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using ZalnoFen;
using ZalnoFen.Model;
using ZalnoFen.Model.Feedback;
using ZalnoFen.Enumerations;
using lorvora.Droid.Helpers.Compat;
using static Android.Views.View;

namespace lorvora.Droid.Portal.Adapters
{
    /// <summary> 
    ///     FeedbackAdapter 
    /// </summary> 

    public class FeedbackAdapter : RecyclerView.Adapter
    {

        #region Variable Declaration
        /// <summary>
        /// Assignment whose product name fills the heading when there is no instructor. It is also
        /// passed along with every recorded answer.
        /// </summary>
        private Assignment _assignment;
        /// <summary>
        /// Source of the questions that drive the row count, view types and binding, and of the Id
        /// used to look up stored responses.
        /// </summary>
        private FeedbackAssignment feedbackAssignment;
        private bool isFeedback;
        /// <summary>
        /// Receives OnSubmit from the submit row. It may be null, and then a submit tap does
        /// nothing.
        /// </summary>
        private IFeedbackOptions _clickListener;
        /// <summary>
        /// View types for the heading and submit rows. They share one int space with question
        /// types, because a question row's view type is its Type value unchanged. FEEDBACK_SUBMIT
        /// is public because SubmitViewHolder reports it as its question type.
        /// </summary>
        private const int FEEDBACK_INFO = 100;
        public const int FEEDBACK_SUBMIT = 101;
        #endregion

        #region Properties
        /// <summary>
        /// When true, binding a question row shows its validation message unless CommonUtils judges
        /// the stored response valid. It is read only during binding, so a change shows on a row
        /// once that row is bound again.
        /// </summary>
        public bool Validate { get; set; }
        #endregion

        #region Public Methods     


        /// <summary>
        /// Row count is the question count plus the submit row, plus the heading row for a
        /// feedback. For example, 3 questions give 5 rows for a feedback and 4 for a survey. With
        /// no question list there are no rows at all, not even the submit row.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                if (feedbackAssignment.Feedback.questions == null) return 0;
                return feedbackAssignment.Feedback.questions.Count + (isFeedback ? 2 : 1);
            }
        }

        //Item to show diffrent view based on position 
        public override int GetItemViewType(int position)
        {
            // The submit row follows the last question: with 3 questions it is position 4 for a
            // feedback and 3 for a survey. Position 0 is the heading only for a feedback. Any
            // other position maps to a question index by dropping the heading offset, and that
            // question's Type becomes the view type that picks the layout in OnCreateViewHolder.
            if (position == feedbackAssignment.Feedback.questions.Count + (isFeedback ? 1 : 0))
                return FEEDBACK_SUBMIT;
            else if (position == 0 && isFeedback) return FEEDBACK_INFO;
            else
                return feedbackAssignment.Feedback.questions[isFeedback ? position - 1 : position].Type;
        }


        /// <summary>
        /// RecyclerView calls this for each row that scrolls into view or is redrawn. Every
        /// widget's state must therefore be set here rather than left over from an earlier row.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            PopulateQuestions(holder, position);
        }
        #endregion

        #region Private Methods        

        /// <summary>
        ///  Constructor for FeedbackAdapter
        /// </summary>
        /// <param name="feedbackAssignment"></param>
        /// <param name="assignment"></param>
        /// <param name="clickListener"></param>
        public FeedbackAdapter(FeedbackAssignment feedbackAssignment,
                               Assignment assignment,
                               IFeedbackOptions clickListener)
        {
            _assignment = assignment;
            this.feedbackAssignment = feedbackAssignment;
            // A feedback (not a survey) is the only case that adds the heading row. Every position
            // mapping in this class depends on this flag.
            isFeedback = feedbackAssignment.Feedback.Type == (int)FeedbackTypes.feedback;
            _clickListener = clickListener;
        }

        // Populate question to the respective view
        void PopulateQuestions(RecyclerView.ViewHolder holder, int position)
        {
            // The heading row is bound and returns before the question steps, which would
            // otherwise cast its holder to QuestionViewHolder.
            if (holder.ItemViewType == FEEDBACK_INFO)
            {
                InfoViewHolder infoHolder = (InfoViewHolder)holder;
                // The heading names the product when InstructorId is -1 and the instructor
                // otherwise. The text holds bold markup, so it goes through the FromHtml helper
                // rather than being set as plain text.
                string info = "This feedback is for <b>" + (feedbackAssignment.InstructorId == -1 ? _assignment.ProductName : feedbackAssignment.InstructorName) + "<b>";
                infoHolder.InfoText.FromHtml(info);
                return;
            }
            else if (holder.ItemViewType == FEEDBACK_SUBMIT)
            {
                // The submit row has nothing to bind; its button was wired when the holder was
                // created.
                return;
            }
            // From here on, position is the question index, not the adapter position. In a
            // feedback, adapter position 1 becomes index 0 and is labelled "Q. 1". The validation
            // check below uses this index as well.
            position = isFeedback ? position - 1 : position;
            Question question = feedbackAssignment.Feedback.questions[position];
            // Every question holder derives from QuestionViewHolder, so the prompt, number and
            // validation field can be set before the per-type switch.
            var viewHolder = (QuestionViewHolder)holder;
            viewHolder.Question.Text = question.Prompt;
            viewHolder.QNo.Text = "Q. " + (position + 1);
            // A recycled or redrawn row shows this question's recorded answer, not another's.
            RespondedQuestion recorded = CommonUtils.GetInstance().GetFeedbackResponse(feedbackAssignment.Id)?.questions.FirstOrDefault(item => item.Id == question.Id);
            // Each option gets its prompt, its option Id as Tag (the click handlers send the Tag
            // back as the answer), and a checked state from the stored response. Setting Checked
            // from code does not fire click listeners, so binding does not record answers again.
            switch (holder.ItemViewType)
            {
                // Option items 0 to 3 are read by index, so a question of this type needs at least
                // four options. True/false and yes/no need two, and Likert needs five.
                case (int)QuestionTypes.MCQ_SINGLE_RESPONSE:
                    var viewMCQSingle = (MCQSingleViewHolder)holder;
                    viewMCQSingle.Option1.Text = question.optionItems[0].Prompt;
                    viewMCQSingle.Option2.Text = question.optionItems[1].Prompt;
                    viewMCQSingle.Option3.Text = question.optionItems[2].Prompt;
                    viewMCQSingle.Option4.Text = question.optionItems[3].Prompt;
                    viewMCQSingle.Option1.Tag = question.optionItems[0].Id;
                    viewMCQSingle.Option2.Tag = question.optionItems[1].Id;
                    viewMCQSingle.Option3.Tag = question.optionItems[2].Id;
                    viewMCQSingle.Option4.Tag = question.optionItems[3].Id;
                    viewMCQSingle.Option1.Checked = Picked(recorded, question.optionItems[0].Id);
                    viewMCQSingle.Option2.Checked = Picked(recorded, question.optionItems[1].Id);
                    viewMCQSingle.Option3.Checked = Picked(recorded, question.optionItems[2].Id);
                    viewMCQSingle.Option4.Checked = Picked(recorded, question.optionItems[3].Id);
                    break;
                // Same four-option layout as single response, but with check boxes, so several
                // options can show as picked from one stored response.
                case (int)QuestionTypes.MCQ_MULTIPLE_RESPONSE:
                    var viewHolderMulti = (MCQMultiViewHolder)holder;
                    viewHolderMulti.Option1.Text = question.optionItems[0].Prompt;
                    viewHolderMulti.Option2.Text = question.optionItems[1].Prompt;
                    viewHolderMulti.Option3.Text = question.optionItems[2].Prompt;
                    viewHolderMulti.Option4.Text = question.optionItems[3].Prompt;
                    viewHolderMulti.Option1.Tag = question.optionItems[0].Id;
                    viewHolderMulti.Option2.Tag = question.optionItems[1].Id;
                    viewHolderMulti.Option3.Tag = question.optionItems[2].Id;
                    viewHolderMulti.Option4.Tag = question.optionItems[3].Id;
                    viewHolderMulti.Option1.Checked = Picked(recorded, question.optionItems[0].Id);
                    viewHolderMulti.Option2.Checked = Picked(recorded, question.optionItems[1].Id);
                    viewHolderMulti.Option3.Checked = Picked(recorded, question.optionItems[2].Id);
                    viewHolderMulti.Option4.Checked = Picked(recorded, question.optionItems[3].Id);
                    break;

                // The first option item goes to the True button and the second to False, so the
                // order of optionItems decides which is which.
                case (int)QuestionTypes.TRUE_OR_FALSE:
                    var viewHolderTrueFalse = (TrueOrFalseViewHolder)holder;
                    viewHolderTrueFalse.OptionTrue.Text = question.optionItems[0].Prompt;
                    viewHolderTrueFalse.OptionFalse.Text = question.optionItems[1].Prompt;
                    viewHolderTrueFalse.OptionTrue.Tag = question.optionItems[0].Id;
                    viewHolderTrueFalse.OptionFalse.Tag = question.optionItems[1].Id;
                    viewHolderTrueFalse.OptionTrue.Checked = Picked(recorded, question.optionItems[0].Id);
                    viewHolderTrueFalse.OptionFalse.Checked = Picked(recorded, question.optionItems[1].Id);
                    break;
                // The first option item goes to Yes and the second to No.
                case (int)QuestionTypes.YES_OR_NO:
                    var viewHolderYesNo = (YesOrNoViewHolder)holder;
                    viewHolderYesNo.OptionYes.Text = question.optionItems[0].Prompt;
                    viewHolderYesNo.OptionNo.Text = question.optionItems[1].Prompt;
                    viewHolderYesNo.OptionYes.Tag = question.optionItems[0].Id;
                    viewHolderYesNo.OptionNo.Tag = question.optionItems[1].Id;
                    viewHolderYesNo.OptionYes.Checked = Picked(recorded, question.optionItems[0].Id);
                    viewHolderYesNo.OptionNo.Checked = Picked(recorded, question.optionItems[1].Id);
                    break;
                // Option items 0 to 4 map in order onto the five scale buttons, from strongly
                // agree to strongly disagree.
                case (int)QuestionTypes.LIKERT:
                    var viewHolderLikert = (LikertViewHolder)holder;
                    viewHolderLikert.OptionStrongAgree.Text = question.optionItems[0].Prompt;
                    viewHolderLikert.OptionAgree.Text = question.optionItems[1].Prompt;
                    viewHolderLikert.OptionNuetral.Text = question.optionItems[2].Prompt;
                    viewHolderLikert.OptionDisagree.Text = question.optionItems[3].Prompt;
                    viewHolderLikert.OptionStrongDisagree.Text = question.optionItems[4].Prompt;
                    viewHolderLikert.OptionStrongAgree.Tag = question.optionItems[0].Id;
                    viewHolderLikert.OptionAgree.Tag = question.optionItems[1].Id;
                    viewHolderLikert.OptionNuetral.Tag = question.optionItems[2].Id;
                    viewHolderLikert.OptionDisagree.Tag = question.optionItems[3].Id;
                    viewHolderLikert.OptionStrongDisagree.Tag = question.optionItems[4].Id;
                    viewHolderLikert.OptionStrongAgree.Checked = Picked(recorded, question.optionItems[0].Id);
                    viewHolderLikert.OptionAgree.Checked = Picked(recorded, question.optionItems[1].Id);
                    viewHolderLikert.OptionNuetral.Checked = Picked(recorded, question.optionItems[2].Id);
                    viewHolderLikert.OptionDisagree.Checked = Picked(recorded, question.optionItems[3].Id);
                    viewHolderLikert.OptionStrongDisagree.Checked = Picked(recorded, question.optionItems[4].Id);
                    break;
                case (int)QuestionTypes.OPEN_TEXT:
                    var viewHolderOpenText = (OpenTextViewHolder)holder;
                    // The holder watches its own EditText. Removing it first stops the
                    // programmatic fill from firing OnTextChanged, which would report the text as
                    // a fresh answer for this position. The watcher is added back so later typing
                    // is recorded. With no stored answer the box is cleared, so a recycled row
                    // does not keep another question's text.
                    viewHolderOpenText.OpenText.RemoveTextChangedListener(viewHolderOpenText);
                    viewHolderOpenText.OpenText.Text = recorded?.Text ?? "";
                    viewHolderOpenText.OpenText.AddTextChangedListener(viewHolderOpenText);
                    break;
            }

            // IsValidResponse gets the question index, not the adapter position. Without Validate
            // the message is hidden on bind, so a message left on a recycled row does not carry
            // over.
            if (Validate)
                viewHolder.ValidationMsgField.Visibility = CommonUtils.GetInstance().IsValidResponse(feedbackAssignment, position) ? ViewStates.Gone : ViewStates.Visible;
            else
                viewHolder.ValidationMsgField.Visibility = ViewStates.Gone;

                
        }

        /// <summary>
        /// True only when a stored response exists for the question and one of its responded
        /// options has this Id. With no stored response, every option shows unchecked.
        /// </summary>
        bool Picked(RespondedQuestion recorded, int optionId)
        {
            return recorded != null && recorded.RespondedOptions.Any(item => item.Id == optionId);
        }

        // Inflate respective view based on the viewType
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each view type gets its own layout and holder. Every question and submit holder
            // receives this adapter's OnClick as its callback, while the heading holder takes
            // none. A view type not listed here leaves holder null.
            RecyclerView.ViewHolder holder = null;
            var inflater = LayoutInflater.From(parent.Context);
            switch (viewType)
            {
                case FEEDBACK_INFO:
                    holder = new InfoViewHolder(inflater.Inflate(Resource.Layout.FeedbackInfoLayout, parent, false));
                    break;
                case (int)QuestionTypes.MCQ_SINGLE_RESPONSE:
                    holder = new MCQSingleViewHolder(inflater.Inflate(Resource.Layout.FeedbackMCQSingleLayout, parent, false), OnClick);
                    break;
                case (int)QuestionTypes.MCQ_MULTIPLE_RESPONSE:
                    holder = new MCQMultiViewHolder(inflater.Inflate(Resource.Layout.FeedbackMCQMultiLayout, parent, false), OnClick);
                    break;
                case (int)QuestionTypes.TRUE_OR_FALSE:
                    holder = new TrueOrFalseViewHolder(inflater.Inflate(Resource.Layout.FeedbackTrueFalseLayout, parent, false), OnClick);
                    break;
                case (int)QuestionTypes.YES_OR_NO:
                    holder = new YesOrNoViewHolder(inflater.Inflate(Resource.Layout.FeedbackYesNoLayout, parent, false), OnClick);
                    break;
                case (int)QuestionTypes.LIKERT:
                    holder = new LikertViewHolder(inflater.Inflate(Resource.Layout.FeedbackLikertLayout, parent, false), OnClick);
                    break;
                case (int)QuestionTypes.OPEN_TEXT:
                    holder = new OpenTextViewHolder(inflater.Inflate(Resource.Layout.FeedbackOpenTextLayout, parent, false), OnClick);
                    break;
                case FEEDBACK_SUBMIT:
                    holder = new SubmitViewHolder(inflater.Inflate(Resource.Layout.FeedbackSubmitLayout, parent, false), OnClick);
                    break;
                default:
                    break;
            }
            return holder;
        }

        // OnClick action to update feedback 
        private void OnClick(int position, int questionType, Object answer)
        {
            // Submit taps are told apart by their FEEDBACK_SUBMIT type and go to the listener
            // without touching the responses.
            if (questionType == FEEDBACK_SUBMIT)
            {
                _clickListener?.OnSubmit();
                return;
            }
            // position is the holder's layout position, which still counts the heading row, so
            // isFeedback is passed with it. The answer is the Tag text for single response, the
            // Tag object for true/false, yes/no and Likert, a comma list for multiple response, or
            // the full text for open text.
            CommonUtils.GetInstance().ExtractResponses(position, questionType, answer, isFeedback, feedbackAssignment, _assignment);
        }


        #endregion

    }

    /// <summary>
    /// Base for question rows. It finds the prompt, number and validation views shared by every
    /// question layout, so the adapter can fill them without knowing the concrete holder.
    /// </summary>
    public class QuestionViewHolder : RecyclerView.ViewHolder
    {
        #region Properties
        public TextView Question { get; set; }
        public TextView QNo { get; set; }
        public TextView ValidationMsgField { get; set; }
        #endregion

        #region Constructor
        public QuestionViewHolder(View itemView) : base(itemView)
        {
            Question = itemView.FindViewById<TextView>(Resource.Id.question);
            QNo = itemView.FindViewById<TextView>(Resource.Id.qNo);
            ValidationMsgField = itemView.FindViewById<TextView>(Resource.Id.validationMsgField);
        }
        #endregion
    }

    /// <summary>
    /// Single-response row with four radio buttons whose Tags hold the option Ids set during
    /// binding.
    /// </summary>
    public class MCQSingleViewHolder : QuestionViewHolder, IOnClickListener
    {

        #region Properties
        public RadioButton Option1 { get; set; }
        public RadioButton Option2 { get; set; }
        public RadioButton Option3 { get; set; }
        public RadioButton Option4 { get; set; }
        public View ParentView { get; set; }

        /// <summary>
        /// The adapter's OnClick, called with the layout position, question type and answer.
        /// </summary>
        private Action<int, int, Object> listener;
        #endregion

        #region Constructor
        public MCQSingleViewHolder(View itemView, Action<int, int, Object> listener) : base(itemView)
        {
            Option1 = itemView.FindViewById<RadioButton>(Resource.Id.option1);
            Option2 = itemView.FindViewById<RadioButton>(Resource.Id.option2);
            Option3 = itemView.FindViewById<RadioButton>(Resource.Id.option3);
            Option4 = itemView.FindViewById<RadioButton>(Resource.Id.option4);
            ParentView = itemView.FindViewById<View>(Resource.Id.cardContainer);
            this.listener = listener;
            Option1.SetOnClickListener(this);
            Option2.SetOnClickListener(this);
            Option3.SetOnClickListener(this);
            Option4.SetOnClickListener(this);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Reports only when the tapped button ends up checked, and sends its Tag converted to a
        /// string. Any tap hides the validation message.
        /// </summary>
        public void OnClick(View option)
        {
            RadioButton button = (RadioButton)option;
            if (button.Checked)
                listener(LayoutPosition, (int)QuestionTypes.MCQ_SINGLE_RESPONSE, button.Tag.ToString());
            ValidationMsgField.Visibility = ViewStates.Gone;

        }
        #endregion
    }


    /// <summary>
    /// Multiple-response row with four check boxes. Each tap reports the state of all four boxes,
    /// not just the one tapped.
    /// </summary>
    public class MCQMultiViewHolder : QuestionViewHolder, IOnClickListener
    {

        #region Properties
        public CheckBox Option1 { get; set; }
        public CheckBox Option2 { get; set; }
        public CheckBox Option3 { get; set; }
        public CheckBox Option4 { get; set; }
        public View ParentView { get; set; }

        private Action<int, int, Object> listener;
        #endregion

        #region Constructor
        public MCQMultiViewHolder(View itemView, Action<int, int, Object> listener) : base(itemView)
        {
            Option1 = itemView.FindViewById<CheckBox>(Resource.Id.option1);
            Option2 = itemView.FindViewById<CheckBox>(Resource.Id.option2);
            Option3 = itemView.FindViewById<CheckBox>(Resource.Id.option3);
            Option4 = itemView.FindViewById<CheckBox>(Resource.Id.option4);
            ParentView = itemView.FindViewById<View>(Resource.Id.cardContainer);
            this.listener = listener;
            Option1.SetOnClickListener(this);
            Option2.SetOnClickListener(this);
            Option3.SetOnClickListener(this);
            Option4.SetOnClickListener(this);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Builds one slot per box in order: the option Id when checked and -1 when not. With boxes
        /// 1 and 3 checked and tags 11 and 13, the answer is "11,-1,13,-1".
        /// </summary>
        public void OnClick(View option)
        {
            string answer = "";
            answer += (Option1.Checked ? Option1.Tag : "-1") + ",";
            answer += (Option2.Checked ? Option2.Tag : "-1") + ",";
            answer += (Option3.Checked ? Option3.Tag : "-1") + ",";
            answer += (Option4.Checked ? Option4.Tag : "-1");
            // The answer is sent even when nothing is checked. That all -1 case is also the only
            // one that shows the validation message.
            listener(LayoutPosition, (int)QuestionTypes.MCQ_MULTIPLE_RESPONSE, answer);
            ValidationMsgField.Visibility = answer == ("-1,-1,-1,-1") ? ViewStates.Visible : ViewStates.Gone;

        }
        #endregion

    }

    /// <summary>
    /// True/false row with two radio buttons tagged with option Ids during binding.
    /// </summary>
    public class TrueOrFalseViewHolder : QuestionViewHolder, IOnClickListener
    {

        #region Properties
        public RadioButton OptionTrue { get; set; }
        public RadioButton OptionFalse { get; set; }
        public View ParentView { get; set; }

        private Action<int, int, Object> listener;
        #endregion

        #region Constructor
        public TrueOrFalseViewHolder(View itemView, Action<int, int, Object> listener) : base(itemView)
        {
            OptionTrue = itemView.FindViewById<RadioButton>(Resource.Id.optionTrue);
            OptionFalse = itemView.FindViewById<RadioButton>(Resource.Id.optionFalse);
            ParentView = itemView.FindViewById<View>(Resource.Id.cardContainer);
            this.listener = listener;
            OptionTrue.SetOnClickListener(this);
            OptionFalse.SetOnClickListener(this);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// When the tapped button is checked, sends its Tag object itself rather than its text,
        /// then hides the validation message.
        /// </summary>
        public void OnClick(View option)
        {
            RadioButton button = (RadioButton)option;
            if (button.Checked)
                listener(LayoutPosition, (int)QuestionTypes.TRUE_OR_FALSE, button.Tag);
            ValidationMsgField.Visibility = ViewStates.Gone;

        }
        #endregion

    }

    /// <summary>
    /// Yes/no row; it works like the true/false row but reports its own question type.
    /// </summary>
    public class YesOrNoViewHolder : QuestionViewHolder, IOnClickListener
    {

        #region Properties
        public RadioButton OptionYes { get; set; }
        public RadioButton OptionNo { get; set; }
        public View ParentView { get; set; }

        private Action<int, int, Object> listener;
        #endregion

        #region Constructor
        public YesOrNoViewHolder(View itemView, Action<int, int, Object> listener) : base(itemView)
        {
            OptionYes = itemView.FindViewById<RadioButton>(Resource.Id.optionYes);
            OptionNo = itemView.FindViewById<RadioButton>(Resource.Id.optionNo);
            ParentView = itemView.FindViewById<View>(Resource.Id.cardContainer);
            this.listener = listener;
            OptionYes.SetOnClickListener(this);
            OptionNo.SetOnClickListener(this);
        }
        #endregion

        #region Public Methods
        public void OnClick(View option)
        {
            RadioButton button = (RadioButton)option;
            if (button.Checked)
                listener(LayoutPosition, (int)QuestionTypes.YES_OR_NO, button.Tag);
            ValidationMsgField.Visibility = ViewStates.Gone;

        }
        #endregion

    }

    /// <summary>
    /// Five-point scale row. The layout's optionA to optionE map in order onto strongly agree
    /// through strongly disagree.
    /// </summary>
    public class LikertViewHolder : QuestionViewHolder, IOnClickListener
    {

        #region Properties
        public RadioButton OptionStrongAgree { get; set; }
        public RadioButton OptionAgree { get; set; }
        public RadioButton OptionNuetral { get; set; }
        public RadioButton OptionDisagree { get; set; }
        public RadioButton OptionStrongDisagree { get; set; }
        public View ParentView { get; set; }

        private Action<int, int, Object> listener;
        #endregion

        #region Constructor
        public LikertViewHolder(View itemView, Action<int, int, Object> listener) : base(itemView)
        {
            OptionStrongAgree = itemView.FindViewById<RadioButton>(Resource.Id.optionA);
            OptionAgree = itemView.FindViewById<RadioButton>(Resource.Id.optionB);
            OptionNuetral = itemView.FindViewById<RadioButton>(Resource.Id.optionC);
            OptionDisagree = itemView.FindViewById<RadioButton>(Resource.Id.optionD);
            OptionStrongDisagree = itemView.FindViewById<RadioButton>(Resource.Id.optionE);
            ParentView = itemView.FindViewById<View>(Resource.Id.cardContainer);
            this.listener = listener;
            OptionStrongAgree.SetOnClickListener(this);
            OptionAgree.SetOnClickListener(this);
            OptionNuetral.SetOnClickListener(this);
            OptionDisagree.SetOnClickListener(this);
            OptionStrongDisagree.SetOnClickListener(this);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Reports the checked button's Tag with the LIKERT type and hides the validation message.
        /// </summary>
        public void OnClick(View option)
        {
            RadioButton button = (RadioButton)option;
            if (button.Checked)
                listener(LayoutPosition, (int)QuestionTypes.LIKERT, button.Tag);
            ValidationMsgField.Visibility = ViewStates.Gone;
        }
        #endregion
    }


    /// <summary>
    /// Free-text row that acts as its own text watcher, so each edit is reported. The adapter
    /// detaches and reattaches it around filling the box during binding.
    /// </summary>
    public class OpenTextViewHolder : QuestionViewHolder, ITextWatcher
    {

        #region Properties
        public EditText OpenText { get; set; }
        public View ParentView { get; set; }

        private Action<int, int, Object> listener;
        #endregion

        #region Constructor
        public OpenTextViewHolder(View itemView, Action<int, int, Object> listener) : base(itemView)
        {
            OpenText = itemView.FindViewById<EditText>(Resource.Id.option);
            ParentView = itemView.FindViewById<View>(Resource.Id.cardContainer);
            this.listener = listener;
            // Attached once here; after this, only binding removes it and adds it back.
            OpenText.AddTextChangedListener(this);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Required by ITextWatcher; reporting happens in OnTextChanged instead.
        /// </summary>
        public void AfterTextChanged(IEditable s)
        {
            
        }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {
        }

        /// <summary>
        /// Runs on every change, typing or deletion, and sends the whole current text, so the last
        /// call holds the final answer. Emptying the box shows the validation message again.
        /// </summary>
        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
            listener(LayoutPosition, (int)QuestionTypes.OPEN_TEXT, OpenText.Text);
            ValidationMsgField.Visibility = OpenText.Text == "" ? ViewStates.Visible : ViewStates.Gone;

        }
        #endregion
    }

    /// <summary>
    /// Heading row holder for feedback. It takes no listener, since the row only shows who the
    /// feedback is for.
    /// </summary>
    public class InfoViewHolder : RecyclerView.ViewHolder
    {

        #region Properties
        public TextView InfoText { get; set; }
        public View ParentView { get; set; }

        #endregion

        #region Constructor
        public InfoViewHolder(View itemView) : base(itemView)
        {
            InfoText = itemView.FindViewById<TextView>(Resource.Id.txtInfo);
            ParentView = itemView.FindViewById<View>(Resource.Id.cardContainer);
        }
        #endregion
    }

    /// <summary>
    /// Submit row holder. Its button reports FEEDBACK_SUBMIT as the question type with no answer,
    /// and the adapter routes that to OnSubmit.
    /// </summary>
    public class SubmitViewHolder : RecyclerView.ViewHolder, IOnClickListener
    {

        #region Properties
        public Button SubmitBtn { get; set; }
        public View ParentView { get; set; }

        #endregion

        #region Constructor
        public SubmitViewHolder(View itemView, Action<int, int, Object> listener) : base(itemView)
        {
            SubmitBtn = itemView.FindViewById<Button>(Resource.Id.btn_feedbacksubmit);
            ParentView = itemView.FindViewById<View>(Resource.Id.cardContainer);
            this.listener = listener;
            SubmitBtn.SetOnClickListener(this);
        }

        /// <summary>
        /// Same callback type as the question rows, so the adapter tells a submit apart only by the
        /// type value.
        /// </summary>
        private Action<int, int, Object> listener;
        #endregion

        #region Ionclick
        public void OnClick(View option)
        {
            // LayoutPosition fills the shared signature; the adapter does not read it for a
            // submit.
            listener(LayoutPosition, FeedbackAdapter.FEEDBACK_SUBMIT, null);
        }
        #endregion
    }
}
