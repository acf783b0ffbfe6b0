/*
 * Writes a product's exam progress to the local database as soon as an instance is constructed.
 * The constructor loads the product's dynamic test instances and takes the exams of the first
 * attempt, then branches. A final submit stores the whole payload as the exam object, re-reads the
 * instances and calls ClearExamData. A per-question save finds the matching exam's question JSON,
 * patches one item's userAttemptDetails and writes the whole document back. Nothing is returned;
 * the results live only in the database.
 */
using System.Collections.Generic;
using ZalnoFen.Model.Exam;
using ZalnoFen.Model.Manifest;
using ZalnoFen.offline;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalnoFen.Helper
{
    public class ExamSubmitHandler
    {

        private int _lastattempt;
        private DynamicTestInstances dynamic;

        private IList<Exam> examlist;
        private IList<Exam> examlistfromDB;
        private string attemptid;
        List<Attempts> attemptslist;

        private ExamResponceItem examresponceItems = new ExamResponceItem();
        private List<ResponceItem> _items = new List<ResponceItem>();

        private string _submitdata;
        private int _productid;
        private int _examId;

        JObject _examObj;
        JsonSerializerSettings _settings;

        public ExamSubmitHandler(int productId,int examId, string submitData,bool IsSubmit)
        {
            _submitdata = submitData;
            _examId = examId;
            _productid = productId;
            examlistfromDB = new List<Exam>();
            Model.Home.Product product = DBService.GetDB().GetProduct(productId);
            dynamic = new DynamicTestInstances();
            Model.Assignment assignment = AssignmentHelper.GetRelevantAssignment(product);
            _lastattempt = assignment.LastAttempt;
            dynamic = DBService.GetDB().GetDynamicTestInstances(productId);
            attemptslist = new List<Attempts>();
           // Requires at least one attempt; only the first attempt's exams and id are used.
           Attempts attempts = dynamic.Attempts[0];
            examlist = attempts.Exams;
            attemptid = attempts.Id;
            // True means submitData is a complete exam object; false means it is one answer for
            // one question, keyed by revision id.
            if (IsSubmit)
            {
                UpdateExamObjInDb();
            }
            else
            {
                UpdateUserOptionInDb(_submitdata);
            }

            _settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,                
                MissingMemberHandling = MissingMemberHandling.Ignore
                
            };
        }

      
        private void UpdateExamObjInDb()
        {
            // The re-read after the write refreshes dynamic before ClearExamData runs.
            DBService.GetDB().UpdateExamObject(_productid,_submitdata,_examId);
            dynamic = DBService.GetDB().GetDynamicTestInstances(_productid);
            DBService.GetDB().ClearExamData(_productid);
        }

        private void UpdateUserOptionInDb(string useroption)
        {
            int i = 0;
            string questions = null;
            // The loop has no break, so if several exams share the id, the last match supplies the
            // questions.
            foreach (Exam exam in examlist)
            {
                if (_examId == exam.Examid)
                {
                    questions = exam.Questions;
                }
                i++;
            }
                ParseUserOptions(questions, useroption);
            }

        private void ParseUserOptions(string questions, string useroption)
        {
            int index = 0;
            JObject userData = JObject.Parse(useroption);
            // The key is spelled itemRevesionId in the payload, and its value must parse as an
            // int.
            int revisionId = int.Parse(userData["itemRevesionId"].ToString());
            _examObj = JObject.Parse(questions);
            string examobj = _examObj.ToString();
            examresponceItems = JsonConvert.DeserializeObject<ExamResponceItem>(examobj, _settings);
            ExamResponceItem examResponce = examresponceItems;
            _items = examresponceItems.TestInstance.Items;
            // Linear search by revision id: for item revisions 101, 205 and 307 with
            // itemRevesionId 205, the loop stops at index 1.
            foreach (var item in _items)
            {
                int currrevisionId = item.RevisionId;
                if (currrevisionId == revisionId)
                {
                    break; 
                }
                index++;
            }

            // The answer is stored in its string form, so an object or array answer becomes JSON
            // text, while submit and timeSpent keep their original token types.
            _examObj["testInstance"]["items"][index]["userAttemptDetails"]["userAnswer"] = userData["userAnswer"].ToString();
            _examObj["testInstance"]["items"][index]["userAttemptDetails"]["submit"] = userData["submit"];
            _examObj["testInstance"]["items"][index]["userAttemptDetails"]["timeSpent"] = userData["timeSpent"];
            var userattemptDetails = _examObj["testInstance"]["items"][index]["userAttemptDetails"];
            string updatedExamData = _examObj.ToString();
            // The typed copy was used only to find the index. The edits go through the raw
            // JObject, so fields the model lacks survive the write.
            DBService.GetDB().UpdateExamObject(_productid, updatedExamData,_examId);
        }

    }
}
