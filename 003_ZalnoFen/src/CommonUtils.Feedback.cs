using System;
using System.Collections.Generic;
using System.Linq;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.Feedback;

namespace ZalnoFen
{
    public partial class CommonUtils
    {
        /// <summary>
        /// The answers given so far, per feedback assignment id: the instructors' forms and the course
        /// feedback of an assignment share one survey id.
        /// </summary>
        readonly Dictionary<int, FeedbackResponse> _feedbackResponses = new Dictionary<int, FeedbackResponse>();

        /// <summary>
        /// The course feedback of an assignment: the survey that names no instructor (-1).
        /// </summary>
        public FeedbackAssignment GetCourseFeedback(IList<FeedbackAssignment> feedbacks)
        {
            return feedbacks == null ? null : feedbacks.FirstOrDefault(item => item.InstructorId == -1);
        }

        /// <summary>
        /// The surveys about the assignment's instructors; null when there are none.
        /// </summary>
        public IList<FeedbackAssignment> GetInstructorFeedbacks(IList<FeedbackAssignment> feedbacks)
        {
            List<FeedbackAssignment> instructorFeedbacks = feedbacks == null ? null : feedbacks.Where(item => item.InstructorId != -1).ToList();
            return instructorFeedbacks == null || instructorFeedbacks.Count == 0 ? null : instructorFeedbacks;
        }

        /// <summary>
        /// True when there are surveys and every one is COMPLETED.
        /// </summary>
        public bool IsInstructorFeedbacksCompleted(IList<FeedbackAssignment> feedbacks)
        {
            return feedbacks != null && feedbacks.Count > 0
                && feedbacks.All(item => string.Equals(item.status, CourseStatus.COMPLETED, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// True when the assignment has a survey that is not excluded.
        /// </summary>
        public bool IsFeebackAvialable(Assignment assignment)
        {
            return assignment != null && assignment.AssignmentFeedbacks != null && assignment.AssignmentFeedbacks.Any(item => !item.isExclude);
        }

        /// <summary>
        /// Records the answer to one question of a survey form. The position is the form's row,
        /// which counts the heading row when isFeedback is set. A choice answer is the chosen
        /// option's id; a multiple choice answer lists four slots ("-1,7,-1,9", -1 unchecked); an
        /// open answer is the text. An empty answer is kept as not valid.
        /// </summary>
        public void ExtractResponses(int position, int questionType, Object answer, bool isFeedback, FeedbackAssignment feedbackAssignment, Assignment assignment)
        {
            Question question = feedbackAssignment.Feedback.questions[isFeedback ? position - 1 : position];
            FeedbackResponse response;
            if (!_feedbackResponses.TryGetValue(feedbackAssignment.Id, out response))
            {
                response = new FeedbackResponse();
                _feedbackResponses[feedbackAssignment.Id] = response;
            }
            response.AssignmentId = assignment.AssignmentNumber;
            response.AssignmentSurveyId = feedbackAssignment.Id;
            response.InstructorId = feedbackAssignment.InstructorId == -1 ? null : feedbackAssignment.InstructorId.ToString();

            RespondedQuestion responded = response.questions.FirstOrDefault(item => item.Id == question.Id);
            if (responded == null)
            {
                responded = new RespondedQuestion { Id = question.Id };
                response.questions.Add(responded);
            }
            responded.RespondedOptions.Clear();
            responded.Text = null;
            string text = answer == null ? "" : answer.ToString();
            int optionId;
            switch ((QuestionTypes)questionType)
            {
                case QuestionTypes.OPEN_TEXT:
                    responded.Text = text;
                    break;
                case QuestionTypes.MCQ_MULTIPLE_RESPONSE:
                    foreach (string slot in text.Split(','))
                    {
                        if (int.TryParse(slot.Trim(), out optionId) && optionId != -1)
                        {
                            responded.RespondedOptions.Add(new RespondedOption(optionId));
                        }
                    }
                    break;
                default:
                    if (int.TryParse(text.Trim(), out optionId))
                    {
                        responded.RespondedOptions.Add(new RespondedOption(optionId));
                    }
                    break;
            }
            bool answered = responded.RespondedOptions.Count > 0 || !string.IsNullOrWhiteSpace(responded.Text);
            responded.ValidResponse = answered ? 1 : 0;
        }

        /// <summary>
        /// The answers recorded so far for the feedback assignment; null when none.
        /// </summary>
        public FeedbackResponse GetFeedbackResponse(int feedbackAssignmentId)
        {
            FeedbackResponse response;
            return _feedbackResponses.TryGetValue(feedbackAssignmentId, out response) ? response : null;
        }

        /// <summary>
        /// Forgets the answers of the feedback assignment, once the server took them.
        /// </summary>
        public void ClearFeedbackResponse(int feedbackAssignmentId)
        {
            _feedbackResponses.Remove(feedbackAssignmentId);
        }

        /// <summary>
        /// True when the question at the index of the feedback assignment's survey has a valid recorded answer.
        /// </summary>
        public bool IsValidResponse(FeedbackAssignment feedbackAssignment, int index)
        {
            Feedback feedback = feedbackAssignment.Feedback;
            FeedbackResponse response;
            if (feedback == null || feedback.questions == null || index < 0 || index >= feedback.questions.Count
                || !_feedbackResponses.TryGetValue(feedbackAssignment.Id, out response))
            {
                return false;
            }
            int questionId = feedback.questions[index].Id;
            return response.questions.Any(item => item.Id == questionId && item.ValidResponse == 1);
        }
    }
}
