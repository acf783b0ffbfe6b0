/*
 * Shows a quiz question as a RecyclerView of choices through QuizAdapter, or an exam review
 * through ICFExamReviewAdapter, and switches visibility away from the web view. ResetBackground
 * takes a choice's adapter position: it edits the item's stored answer, a bracketed string of
 * {"id": …} entries, then repaints every choice row from that string and may ask the listener for
 * a popup. Adapter position i holds choice i − 1, and position 0 is not a choice. SetSource(Item)
 * must run before ResetBackground, because it sets _questionItem.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using ZalnoFen;
using static ZalnoFen.App;
using ZalnoFen.com.dorvanor.reader.models;
using ZalnoFen.com.dorvanor.reader.patformComponents;
using ZalnoFen.Interfaces;
using static lorvora.Droid.native_reader.QuizAdapter;

namespace lorvora.Droid.CustomComponents
{
    class QuestionViewTable : IListView, native_reader.INavigation
    {
        protected RecyclerView _quizView;
        protected CustomWebview _scormWebview;
        private Context _context;
        private native_reader.QuizAdapter _quizAdapter;
        private ProgressBar _progressBar;
        private Item _questionItem;
        private IExamListener _listner;
        /// <summary>
        /// Set to -1 by SetSource; a reset call stores a position in it.
        /// </summary>
        int selected = -1;

        public QuestionViewTable(Context context, RecyclerView view, CustomWebview webview, ProgressBar progressbar, IExamListener listner)
        {
            _context = context;
            _quizView = view;
            _scormWebview = webview;
            _progressBar = progressbar;
            _listner = listner;
        }

        public void ResetBackground(int pos, bool reset = false)
        {
            try
            {
                // A reset call only records the position and repaints nothing.
                if (reset)
                {
                    selected = pos;
                    return;
                }
                // Position 0 is skipped because choices are indexed from pos − 1.
                if (pos == 0)
                {
                    return;
                }
                if (_questionItem.userAttemptDetails != null)
                {
                    // Example: a choice with id 7 gives { "id": 7, "answer": "Health"}. Adding,
                    // removing and the count below all depend on this exact text.
                    string answerId = "{ \"id\": " + _questionItem.choiceInteraction.simpleChoices[pos - 1].id.ToString() + ", \"answer\": \"Health\"}";
                    if (_questionItem.userAttemptDetails.userAnswer != null &&
                    string.Equals(_questionItem.itemTypeShortForm, "MR", StringComparison.OrdinalIgnoreCase))
                    {
                        // Counts the "id" keys, which equals the number of picked choices; at most
                        // two are kept.
                        int count = System.Text.RegularExpressions.Regex.Matches(_questionItem.userAttemptDetails.userAnswer,"\"id\"").Count;
                        if (!_questionItem.userAttemptDetails.userAnswer.Contains(answerId) && count <2)
                        {
                            // Inserts the new entry before the closing bracket, so "[A]" becomes
                            // "[A,B]".
                            _questionItem.userAttemptDetails.userAnswer = _questionItem.userAttemptDetails.userAnswer.Replace("]", "," + answerId + "]");
                        }
                        else
                        {
                            // A third pick while two are already held is ignored, and no repaint
                            // happens.
                            if (count >= 2 && !_questionItem.userAttemptDetails.userAnswer.Contains(answerId))
                            {
                                return;
                            }
                            // Removal tries ",X", then "X,", then bare X so commas stay balanced.
                            // Example: removing A from "[A,B]" finds no ",A", then removes "A," to
                            // leave "[B]"; an answer reduced to "[]" becomes null.
                            _questionItem.userAttemptDetails.userAnswer = _questionItem.userAttemptDetails.userAnswer.Replace("," + answerId, "");
                            _questionItem.userAttemptDetails.userAnswer = _questionItem.userAttemptDetails.userAnswer.Replace(answerId + ",", "");
                            _questionItem.userAttemptDetails.userAnswer = _questionItem.userAttemptDetails.userAnswer.Replace(answerId, "");
                            if (_questionItem.userAttemptDetails.userAnswer.Equals("[]"))
                            {
                                _questionItem.userAttemptDetails.userAnswer = null;
                            }
                        }
                    }
                    else
                    {
                        _questionItem.userAttemptDetails.userAnswer = "[" + answerId + "]";
                    }
                }
                // Repaints every choice row from the stored answer. The match is on the whole id
                // field of the stored answer, with or without spaces, so an id that is part of a
                // longer one does not count.
                for (int i = 1; i < _questionItem.choiceInteraction.simpleChoices.Count + 1; i++)
                {
                    if (_questionItem.userAttemptDetails.userAnswer != null && Regex.IsMatch(_questionItem.userAttemptDetails.userAnswer, "\"id\"\\s*:\\s*" + _questionItem.choiceInteraction.simpleChoices[i - 1].id.ToString() + "\\b"))
                    {
                        resetBackgroundView(i, false);
                    }
                    else
                    {
                        resetBackgroundView(i, true);
                    }
                }
                // Popup 4 is requested for multi-response items, or when the tapped choice differs
                // from selectedId.
                if (_questionItem.selectedId != _questionItem.choiceInteraction.simpleChoices[pos - 1].id || string.Equals(_questionItem.itemTypeShortForm, "MR", StringComparison.OrdinalIgnoreCase))
                {
                    _listner.ShowPopUp(4);
                }
            }
            catch (Exception e)
            {
                PublishEvent.PublishExceptionEvent("C_ResetBackground", e);
            }
        }
        public void resetBackgroundView(int pos, bool Isreset)
        {
            try
            {
                // FindViewHolderForAdapterPosition gives null for rows not currently laid out; the
                // resulting exception is caught and logged, so such rows are not repainted here.
                RelativeLayout relativeLayout = (RelativeLayout)_quizView.FindViewHolderForAdapterPosition(pos).ItemView.FindViewById(Resource.Id.rlOput);
                if (Isreset)
                {
                    // Unselected rows end up with a one-pixel black outline drawable, which
                    // replaces the white colour set just before it.
                    relativeLayout.SetBackgroundColor(Color.White);
                    GradientDrawable gd = new GradientDrawable();
                    gd.SetStroke(1, Color.Black);
                    relativeLayout.Background = gd;
                }
                else
                {
                    // Selected rows take the quiz_bg colour, read as a string and parsed.
                    relativeLayout.SetBackgroundColor(Color.ParseColor(_context.Resources.GetString(Resource.Color.quiz_bg)));
                }
            }
            catch (Exception)
            {
                ZalnoFen.CommonUtils.GetInstance().LogEvent("NullReferenceException", new System.Collections.Generic.Dictionary<string, string>() { { "QuestionViewTable", "resetBackgroundView" } });
            }
        }

        /// <summary>
        /// Clears the selection and builds a fresh QuizAdapter that uses this object as its
        /// navigation callback.
        /// </summary>
        public void SetSource(Item v)
        {
            selected = -1;
            _questionItem = (Item)v;
            _progressBar.Visibility = Android.Views.ViewStates.Invisible;
            _quizView.SetLayoutManager(new LinearLayoutManager(_context));
            _quizAdapter = new native_reader.QuizAdapter(_context, _questionItem, this);
            _quizView.SetAdapter(_quizAdapter);
        }
        public void SetSource(ExamTestInstance v)
        {
            _progressBar.Visibility = Android.Views.ViewStates.Invisible;
            _quizView.SetLayoutManager(new LinearLayoutManager(_context));
            native_reader.ICFExamReviewAdapter a = new native_reader.ICFExamReviewAdapter(_context, (ExamTestInstance)v);
            _quizView.SetAdapter(a);
        }

        public void SetView()
        {
            _scormWebview.Visibility = Android.Views.ViewStates.Invisible;
            // Loading about:blank clears whatever the web view was showing before the quiz list is
            // made visible.
            _scormWebview.LoadUrl("about:blank");
            _quizView.Visibility = Android.Views.ViewStates.Visible;
            _progressBar.Visibility = Android.Views.ViewStates.Invisible;
        }
    }
}
