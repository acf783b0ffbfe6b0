/*
 * Drives a question-by-question exam view over a VirtualReader, keeping a zero-based cursor into
 * the test instance's item list. SetTestInstance loads the data, moves the cursor past answered
 * items, then shows either the whole instance for review or the current item. Navigation goes
 * through SetQuestion, which clamps the index, shows the item and raises QuestionChange with
 * one-based positions. A "completed" status makes the instance count as both first and last.
 * SubmitOrUpdateExamStatus turns each item's stored JSON answer into one bulk submission JSON
 * string.
 */
using System;
using System.Collections.Generic;
using ZalnoFen.com.dorvanor.components;
using ZalnoFen.com.dorvanor.reader.models;
using Newtonsoft.Json;

namespace ZalnoFen.com.dorvanor.reader
{
    public class ExamReader
    {
        public bool IsPass { get; set; }
        public event EventHandler<QuestionChangeArg> QuestionChange = delegate { };
        private int CurrentIndex;
        /// <summary>
        /// Holds the last valid index, not the item count; with 5 items it is 4.
        /// </summary>
        private int TotalQuestionNumber;
        private TestInstanceExamData TestData;
        private VirtualReader listView;
        /// <summary>
        /// One argument object is reused for every change, so handlers receive the same instance
        /// each time.
        /// </summary>
        private QuestionChangeArg questionChange;
        public ExamReader(VirtualReader list)
        {
            listView = list;
            CurrentIndex = 0;
        }

        public void SetTestInstance(TestInstanceExamData testInstance, string isReview, bool IsSkipShowQuestions = false)
        {
            CurrentIndex = 0;
            if (testInstance != null)
            {
                TestData = testInstance;
                // Set before the early return, so the navigation and status methods still have
                // data when display is skipped.
                TotalQuestionNumber = TestData.testInstance.items.Count - 1;
                if (IsSkipShowQuestions)
                {
                    return;
                }
                // The cursor is moved to the first unanswered item before the display mode is
                // chosen. In review mode it is positioned but not shown.
                SetExamIndex();
                if (TestData.testInstance.testStatus.Equals("completed", StringComparison.InvariantCultureIgnoreCase) || isReview == "review")
                {
                    SetReview();
                }
                else
                {
                    SetQuestion(CurrentIndex);
                }

            }
        }

        public bool IsExit()
        {
            // True once the cursor reaches the last index; with 5 items, CurrentIndex 4 reports
            // exit.
            if (CurrentIndex >= TotalQuestionNumber || TestData.testInstance.testStatus.Equals("completed", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }

        public bool isFirst()
        {
            if (CurrentIndex == 0 || TestData.testInstance.testStatus.Equals("completed", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }

        public void NextQuestion()
        {
            // The cursor is incremented before SetQuestion clamps it, so stepping past the end
            // settles back on the last index.
            SetQuestion(++CurrentIndex);
        }


        public bool IsLoack()
        {
            if (TestData.testInstance.testStatus.Equals("completed", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            // A current item with null attempt details or an empty answer reports locked.
            return string.IsNullOrEmpty(TestData.testInstance.items[CurrentIndex].userAttemptDetails?.userAnswer);
        }

        public void PrevQuestion()
        {
            SetQuestion(--CurrentIndex);
        }

        public void SetQuestion(int num)
        {
            // Out-of-range requests are pulled into range: -1 becomes 0, and 7 with 5 items
            // becomes 4.
            if (num < 0)
            {
                num = 0;
            }else if (num >= TestData.testInstance.items.Count)
            {
                num = TestData.testInstance.items.Count - 1;
            }
            CurrentIndex = num;
            listView.SetContent(TestData.testInstance.items[CurrentIndex]);
            if(questionChange == null)
            {
                questionChange = new QuestionChangeArg();
            }
            // One-based numbers for display, so index 0 of 5 items is reported as 1 of 5.
            questionChange.current = CurrentIndex + 1;
            questionChange.Total = TotalQuestionNumber + 1;
            QuestionChange(this, questionChange);
        }

        public void SetReview()
        {

            listView.SetContent(TestData.testInstance);
        }
        /// <summary>
        /// Step back to the first question
        /// </summary>
        public void ResetExam()
        {
            CurrentIndex = 0;
            SetQuestion(CurrentIndex);
        }

        public int GetExamId()
        {
            return TestData.testInstance.id;
        }

        /// <summary>
        /// json test data
        /// </summary>
        public string GetTestData()
        {
            // Returns an empty string when there is no instance rather than serializing an empty
            // wrapper.
            return TestData.testInstance != null ? JsonConvert.SerializeObject(TestData):"";
        }

        public string SubmitOrUpdateExamStatus(bool isPostTest)
        {
            var settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
            var bulkSubmit = new BulkSubmit();
            bulkSubmit.Items = new List<ZalnoFen.com.dorvanor.reader.models.SubmitItem>();
            foreach (var item in TestData.testInstance.items)
            {
                var SubmitItem = new SubmitItem();
                SubmitItem.ItemRevesionId = item.revisionId;
                SubmitItem.UserAnswer = new List<UserAttemtedAnswer>();
                // Items without an answer are still submitted, with an empty answer list.
                if (item.userAttemptDetails != null && !string.IsNullOrEmpty(item.userAttemptDetails.userAnswer))
                {
                    // "MR" items keep every entry of the deserialized answer list; all other types
                    // keep only the first entry.
                    if(string.Equals(item.itemTypeShortForm,"MR",StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (var tk in JsonConvert.DeserializeObject<List<UserAttemtedAnswer>>(item.userAttemptDetails.userAnswer, settings))
                        {
                            SubmitItem.UserAnswer.Add(tk);
                        }
                    }else {
                        var userAttemtedAnswer = JsonConvert.DeserializeObject<List<UserAttemtedAnswer>>(item.userAttemptDetails.userAnswer, settings)[0];
                        SubmitItem.UserAnswer.Add(userAttemtedAnswer);
                    }
                    
                }
                bulkSubmit.Items.Add(SubmitItem);
            }
            bulkSubmit.Submit = true;
            bulkSubmit.TimeSpent = 50;
            bulkSubmit.ExamId = TestData.testInstance.id;
            return JsonConvert.SerializeObject(bulkSubmit);
        }

        private void SetExamIndex()
        {
            foreach (var item in TestData.testInstance.items)
            {
                // Advances past each leading answered item and stops at the first one lacking
                // details or an answer. If answers are stored on two of five items, CurrentIndex
                // ends at 2. If all items are answered, it ends one past the last index, which
                // SetQuestion clamps.
                if (item.userAttemptDetails == null) break;
                if (string.IsNullOrEmpty(item.userAttemptDetails.userAnswer)) return;
                CurrentIndex++;
            }
        }
    }
}
