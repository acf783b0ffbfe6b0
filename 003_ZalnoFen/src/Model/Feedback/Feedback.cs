/*
 * Models a feedback survey as it is stored and received, and the answers sent back. Feedback is a
 * Realm object read from JSON. A user's choices are built as RespondedQuestion entries, each
 * holding RespondedOption ids, and collected in a FeedbackResponse with the assignment, instructor
 * and assignment-survey ids. AnswersPayload then wraps that response under the answer key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Feedback
{
    /// <summary>
    /// A survey: its kind and its questions, which AddFeedbackQuestions fills after the questions
    /// call.
    /// </summary>
    public class Feedback : RealmObject
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        /// <summary>
        /// 0 for a course feedback, which the form shows with a heading.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public int Type { get; set; }
        [JsonProperty(PropertyName = "questions")]
        public IList<Question> questions { get; }
    }

    /// <summary>
    /// With OptIn, only members marked with JsonProperty are written or read.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class FeedbackResponse
    {
        [JsonProperty(PropertyName = "questions")]
        public List<RespondedQuestion> questions { get; set; } = new List<RespondedQuestion>();

        [JsonProperty(PropertyName = "assignmentId")]
        public int AssignmentId { get; set; }
        [JsonProperty(PropertyName = "instructorId")]
        public string InstructorId { get; set; }

        
        [JsonProperty(PropertyName = "assignmentSurveyId")]
        public int AssignmentSurveyId { get; set; }


    }

    public class RespondedOption
    {

        public RespondedOption()
        {
            
        }
        public RespondedOption(int id)
        {
            Id = id;
            
        }
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        

    }

    public class RespondedQuestion
    {

        

        public RespondedQuestion()
        {
            
        }

        public RespondedQuestion(int id)
        {
            ValidResponse = id;
            
        }
        /// <summary>
        /// Has no JsonProperty, but this class is not OptIn, so Newtonsoft.Json still writes it
        /// under the name ValidResponse. Defaults to 1.
        /// </summary>
        public int ValidResponse { get; set; } = 1;
        [JsonProperty(PropertyName = "questionOptions")]
        public List<RespondedOption> RespondedOptions { get; set; } = new List<RespondedOption>();

        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "text")]
        public string Text { get; set; }
    }
    public class AnswersPayload
    {

        [JsonProperty(PropertyName = "answer")]
        public FeedbackResponse answers { get; set; }

    }


}
