/*
 * Builds the JSON request body for a dynamic test from a spine node. The static
 * getDynamicTestPayloadObject fills a fixed template with the node's question count and metadata
 * plus a course title, then serializes the result.
 */
using ZalnoFen.com.dorvanor.models;
using ZalnoFen.com.dorvanor.reader.models;

namespace ZalnoFen.com.dorvanor.services
{
    public class ExamService
    {
        public ExamService()
        {
        }

        private void extractExamsfromManifest()
        {

        }

        private void extractExamIdFromCMIIfExists()
        {

        }

        private void aggregateExamList()
        {

        }

        private void fetchExamFromCloud()
        {
        }

        private void updateIfRequired()
        {

        }

        public static string getDynamicTestPayloadObject(Spine spine, string title, long id = -1)
        {
            // Parsing a template first creates every nested object, including the one-element
            // rules and metadatas lists, that the indexed writes below rely on.
            ExamPayLoad examPayLoad = Newtonsoft.Json.JsonConvert.DeserializeObject<ExamPayLoad>(
                 "{\"testInstance\":{\"typeName\":\"Test\",\"randomizeAnswer\":false,\"maxAttempts\":\"\",\"noOfQuestions\":\"\",\"course\":\"\",\"startAt\":\"\",\"rules\":[{\"metadatas\":[{\"name\":\"\",\"value\":\"\"}],\"noOfQuestions\":\"\"}],\"copySession\":{\"testInstanceId\":0,\"randomizeSessionItems\":true},\"updateItemCount\":true,\"allItemReturn\":true}}");
            examPayLoad.testInstance.noOfQuestions = spine.NumberOfQuestion;
            examPayLoad.testInstance.course = title;
            examPayLoad.testInstance.rules[0].metadatas[0].name = spine.MetadataName;
            examPayLoad.testInstance.rules[0].metadatas[0].value = spine.MetadataValue;
            examPayLoad.testInstance.rules[0].noOfQuestions = spine.NumberOfQuestion;
            // startAt is overwritten with a fixed timestamp literal, not the current time.
            examPayLoad.testInstance.startAt = "2018-09-22T07:37:07.000Z";
            // With id 42, the body copies session 42 and its type becomes Certification; the
            // default of -1 keeps the Test type and sets copySession to null.
            if (id != -1)
            {
                examPayLoad.testInstance.copySession.testInstanceId = id;
                examPayLoad.testInstance.typeName = "Certification";
            }
            else
            {
                examPayLoad.testInstance.copySession = null;
            }
            return Newtonsoft.Json.JsonConvert.SerializeObject(examPayLoad);
        }
    }
}
