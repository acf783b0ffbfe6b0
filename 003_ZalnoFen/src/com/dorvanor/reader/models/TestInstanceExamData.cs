/*
 * Binds an exam test instance: its timing, labels, status, totals, pass threshold and the list of
 * question items. Each item carries its prompt, a choice interaction with simple choices,
 * feedback, neighbour ids, rules and the user's attempt details. The attempt's userAnswer is
 * itself a JSON string of id/answer pairs, which VirtualReader parses to set selectedId. The same
 * pair type is sent back in bulk submissions.
 */
using System;
using System.Collections.Generic;

namespace ZalnoFen.com.dorvanor.reader.models
{
    public class TestInstanceExamData
    {
        public ExamTestInstance testInstance { get; set; }
    }

    public class SimpleChoice
    {
        public int id { get; set; }
        public bool isFixed { get; set; }
        public string label { get; set; }
        /// <summary>
        /// Members typed object take whatever JSON token arrives, such as null, a number or a
        /// JObject.
        /// </summary>
        public object resourceIdentifier { get; set; }
        public object value { get; set; }
        public List<object> assetNames { get; set; }
        public List<object> assets { get; set; }
        public object score { get; set; }
        public object rationale { get; set; }
        public bool correct { get; set; }
        public bool selected { get; set; }
    }

    public class ChoiceInteraction
    {
        public int id { get; set; }
        public object isNegativeScore { get; set; }
        public object isPartialScore { get; set; }
        public bool isShuffle { get; set; }
        public object itemScore { get; set; }
        public object maxChoice { get; set; }
        public object minChoice { get; set; }
        public object promptText { get; set; }
        public List<SimpleChoice> simpleChoices { get; set; }
    }

    public class UserAttemptDetails
    {
        public int timeSpent { get; set; }
        public bool correct { get; set; }
        public object partiallyCorrect { get; set; }
        public bool submit { get; set; }
        /// <summary>
        /// A null or empty value means VirtualReader restores no selection. Otherwise it must parse
        /// as a JSON array of UserAttemtedAnswer.
        /// </summary>
        public string userAnswer { get; set; }
    }

    public class ExamMetadata
    {
        public string value { get; set; }
        public string name { get; set; }
    }

    public class Rules
    {
        public object itemTypeName { get; set; }
        public int scorePerItem { get; set; }
        public List<ExamMetadata> metadatas { get; set; }
    }

    /// <summary>
    /// One exam question; sequence orders items through ItemSequenceComparer, where 0 means unordered.
    /// </summary>
    public class Item
    {
        public int revisionId { get; set; }
        public int itemTypeId { get; set; }
        public string itemTypeName { get; set; }
        public string itemTypeShortForm { get; set; }
        public string promptText { get; set; }
        public int statusId { get; set; }
        public bool isChild { get; set; }
        public List<object> textEntryInteraction { get; set; }
        public List<ModelFeedback> modelFeedback { get; set; }
        public List<object> remediationLink { get; set; }
        public ChoiceInteraction choiceInteraction { get; set; }
        public object matchInteraction { get; set; }
        public List<object> assets { get; set; }
        public object parentId { get; set; }
        public int sequence { get; set; }
        /// <summary>
        /// These ids are nullable, so a JSON null or a missing neighbour id stays null instead of
        /// becoming 0.
        /// </summary>
        public int? nextItemId { get; set; }
        public int? previousItemId { get; set; }
        public UserAttemptDetails userAttemptDetails { get; set; }
        public Rules rules { get; set; }
        public object parentSequence { get; set; }
        /// <summary>
        /// VirtualReader.SetContent(Item) sets this from the first stored answer's id. Otherwise it
        /// holds 0 unless the JSON supplies a value.
        /// </summary>
        public int selectedId { get; set; }
    }

    public class ExamTestInstance
    {
        public int id { get; set; }
        public bool isPass { get; set; }
        public bool isTestMode { get; set; }
        public int questionTime { get; set; }
        public string sessionLabel { get; set; }
        public string testLabel { get; set; }
        public object testCompletedDate { get; set; }
        public object testLastAttempted { get; set; }
        /// <summary>
        /// These are non-nullable DateTime values: a missing key leaves DateTime.MinValue, and a
        /// JSON null makes Json.NET throw during deserialization.
        /// </summary>
        public DateTime testStart { get; set; }
        public DateTime testEndAt { get; set; }
        public string testStatus { get; set; }
        public int testTime { get; set; }
        public int totalCorrect { get; set; }
        public int totalIncorrect { get; set; }
        public int totalAnswered { get; set; }
        public int totalUnAttempted { get; set; }
        public int totalQuestions { get; set; }
        public double totalScore { get; set; }
        /// <summary>
        /// Both percentages are typed object, unlike totalScore, so they hold whatever token
        /// arrives, including null.
        /// </summary>
        public object totalScorePercentage { get; set; }
        public object totalCorrectItemsPercentage { get; set; }
        public int passingScorePercentage { get; set; }
        public int totalTimeSpent { get; set; }
        public int userId { get; set; }
        public List<Item> items { get; set; }
        public bool isMdc { get; set; }
    }

    public class ModelFeedback
    {
        public string id { get; set; }
        public string feedbackText { get; set; }
        public object isShowHide { get; set; }
        public int outcomeTypeId { get; set; }
    }

    public class UserAttemtedAnswer
    {
        /// <summary>
        /// This id is the value VirtualReader copies into Item.selectedId.
        /// </summary>
        public int id { get; set; }
        public string answer { get; set; }
    }


}
