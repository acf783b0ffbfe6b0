/*
 * Lists an exam's review. Row 0 is a summary with the score and a pass or fail image, and each
 * later row holds a nested list built by ICFExamReviewItemAdapter for one question. Row n shows
 * question n-1, so 5 questions give 6 rows.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

using ZalnoFen.com.dorvanor.reader.models;
using ZalnoFen;


namespace lorvora.Droid.native_reader
{
    public class ICFExamReviewAdapter : RecyclerView.Adapter
    {
        private Context _context;
        private ExamTestInstance _examTestInstance;
        /// <summary>
        /// Holds only the nested adapter created by the most recent bind.
        /// </summary>
        ICFExamReviewItemAdapter iCFExamReview;
        public class QuizReviewHolder : RecyclerView.ViewHolder
        {
            public TextView ScoredMark { get; set; }
            public ImageView PassOrFailImage { get; set; }
            public RecyclerView ItemRecyclerView { get; set; }
            public LinearLayout Heading { get; set; }

            public QuizReviewHolder(View itemView) : base(itemView)
            {
                ScoredMark = (TextView)itemView.FindViewById(Resource.Id.scoredMark);
                PassOrFailImage = (ImageView)itemView.FindViewById(Resource.Id.passOrFailImage);
                ItemRecyclerView = (RecyclerView)itemView.FindViewById(Resource.Id.itemList);
                Heading = (LinearLayout)itemView.FindViewById(Resource.Id.heading);

            }
        }
        public ICFExamReviewAdapter(Context context, ExamTestInstance examTestInstance)
        {
            _context = context;
            _examTestInstance = examTestInstance;

        }
        public override int ItemCount
        {
            get
            {
                return (_examTestInstance.items.Count + 1);
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = (QuizReviewHolder)holder;
            // Rows are recycled, so the heading is hidden first and shown again only for row 0.
            item.Heading.Visibility = ViewStates.Gone;

            if (position == 0)
            {
                item.Heading.Visibility = ViewStates.Visible;
                item.ItemRecyclerView.Visibility = ViewStates.Gone;
                // With totalCorrect 7 and totalQuestions 10 this shows "7 / 10", with spaces,
                // unlike the popup score.
                item.ScoredMark.Text = _examTestInstance.totalCorrect + " / " + _examTestInstance.totalQuestions;
                if (!_examTestInstance.isPass)
                {
                    item.PassOrFailImage.SetImageResource(Resource.Drawable.ic_exam_fail);
                }
                else
                {
                    item.PassOrFailImage.SetImageResource(Resource.Drawable.ic_exam_pass);
                }

            }
            else
            {
                item.ItemRecyclerView.Visibility = ViewStates.Visible;
                item.Heading.Visibility = ViewStates.Gone;
                // Each bind gives the nested list a fresh layout manager and adapter. position - 1
                // maps the row back to its zero-based question index.
                item.ItemRecyclerView.SetLayoutManager(new LinearLayoutManager(_context));
                iCFExamReview = new ICFExamReviewItemAdapter(_context, _examTestInstance, position - 1);
                item.ItemRecyclerView.Focusable = false;
                item.ItemRecyclerView.SetAdapter(iCFExamReview);
            }

        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            return new QuizReviewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ICF_Review, parent, false));
        }
    }
}
