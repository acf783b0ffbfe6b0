/*
 * Builds request bodies for course commits, each returned as a dictionary whose "cloudcmi" entry
 * holds productStatus JSON and whose "offlinecmi" entry holds CMI JSON. The three public entry
 * points ignore their version argument and each delegate to one V2 builder. The ICF commit path
 * lifts an lmsCommit payload under productStatus and writes its SCO data back into the
 * assignment's stored cmiData under the current TOC key. The ICF config and SCORM paths instead
 * fill a ProductStatus model from assignment fields plus CMI values, and pass the input through as
 * the offline part. Only the SCORM path catches failures.
 */
using ZalnoFen.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace ZalnoFen.com.dorvanor.factory
{
    /// <summary>
    /// This class create factory for Course Commit
    /// </summary>

    public class CourseCommitObject
    {
        private static string lsmCommitJson = "{\"lmsCommit\": {\"scoInstanceId\": 123,\"scormScoId\": 300,\"data\": {\"cmi.entry\": \"true\",\"cmi.completion_status\": \"completed\",\"cmi.success_status\": \"passed\",\"cmi.exit\": \"resume\",\"cmi.score.min\": \"0\",\"cmi.score.raw\": \"85\",\"cmi.session_time\": \"00:30:34.34\",\"cmi.score.max\": \"100\"}}}";
           
        /// <summary>
        /// currentCMIdata must be JSON with an lmsCommit object, and assignment.CmiData must be
        /// JSON with currentTocId and a cmiData object. Parse or lookup failures reach the caller.
        /// </summary>
        public static Dictionary<string, string> MakeICFLMSCommitBody(Assignment assignment, string currentCMIdata, sbyte version = -1)
        {
            return ICFCommitObjectVersionV2(assignment, currentCMIdata);
        }

        /// <summary>
        /// Here currentCMIdata is expected in the assignment-side shape, with currentTocId and a
        /// cmiData map keyed by TOC id.
        /// </summary>
        public static Dictionary<string, string> MakeICFLMSConfigBody(Assignment assignment, string currentCMIdata, sbyte version = -1)
        {
            return ICFConfigObjectV2(assignment, currentCMIdata);
        }

        /// <summary>
        /// Here cmiData is a flat SCORM object with keys such as cmi.core.lesson_status and
        /// cmi.core.score.raw.
        /// </summary>
        public static Dictionary<string, string> MakeScormCommitBody(Assignment assignment, string currentCMIdata, sbyte version = -1)
        {
            return scormCommitObjectV2(assignment, currentCMIdata);
        }       
       
        private static Dictionary<string, string> ICFCommitObjectVersionV2(Assignment assignment, string currentCMIdata)
        {
            JObject lmsCommitObject = (JObject)JObject.Parse(currentCMIdata)["lmsCommit"];
            // The placeholder value 0 is replaced at once, giving {"productStatus": {contents of
            // lmsCommit}} as the cloud string.
            JObject productStatusObject = JObject.Parse("{\"productStatus\": 0}");
            productStatusObject["productStatus"] = lmsCommitObject;
            string cloudCmiData = JsonConvert.SerializeObject(productStatusObject);
            // The same input is bound again to the typed commit model, so the SCO data and attempt
            // can be read as properties.
            ZalnoFen.Model.ScormLMSCommitModel scormLMSCommitModel = JsonConvert.DeserializeObject<ZalnoFen.Model.ScormLMSCommitModel>(currentCMIdata);
            JObject assignmentJObject = JObject.Parse(assignment.CmiData);
            // The TOC id is used as a string key. With currentTocId 7, the entry cmiData["7"] is
            // replaced wholesale by the committed SCO data. A missing currentTocId throws on
            // ToString.
            string currentTocKey = assignmentJObject["currentTocId"].ToString();
            ((JObject)assignmentJObject["cmiData"])[currentTocKey] = scormLMSCommitModel.LmsCommit.Sco.Data;           
            assignmentJObject["scoInstanceId"] = assignment.ScoInstanceId;
            assignmentJObject["attempt"] = scormLMSCommitModel.LmsCommit.Attempt;
            // The offline part is the updated assignment JSON in compact form, not the input
            // string.
            return generateCMIObjectDictionary(cloudCmiData, assignmentJObject.ToString(Formatting.None));
        }

        private static Dictionary<string, string> ICFConfigObjectV2(Assignment assignment, string currentCMIdata)
        {
            JObject cmiObject = JObject.Parse(currentCMIdata);
            ZalnoFen.Model.ProductStatus productStatus = new ZalnoFen.Model.ProductStatus();
            productStatus.productStatus = new ZalnoFen.Model.LmsCommit();
            productStatus.productStatus.Product = new ZalnoFen.Model.ProductItem();
            productStatus.productStatus.Sco = new ZalnoFen.Model.Sco();
            productStatus.productStatus.AssignmentId = assignment.AssignmentNumber;
            productStatus.productStatus.Attempt = assignment.LastAttempt;
            // ScoId and ScoInstanceId must be integer text; anything else throws FormatException,
            // which this builder does not catch.
            productStatus.productStatus.Sco.Id = int.Parse(assignment.ScoId);
            productStatus.productStatus.Sco.InstanceId = int.Parse(assignment.ScoInstanceId);
            string currentTocKey = cmiObject["currentTocId"].ToString();
            // Parsing the token's text yields a separate JObject, so later edits to cmiObject do
            // not reach the committed data.
            productStatus.productStatus.Sco.Data = JObject.Parse(cmiObject["cmiData"][currentTocKey].ToString());
            productStatus.productStatus.Product.Id = assignment.ProductId;
            // Score fields are fixed on this path: raw 0, no minimum and a maximum of 100,
            // whatever the CMI data says.
            productStatus.productStatus.Product.RawScore = 0;
            productStatus.productStatus.Product.MinScore = null;
            productStatus.productStatus.Product.MaxScore = 100;
            // The check ignores case: only "INCOMPLETE" in any case stays incomplete, anything
            // else reports COMPLETE.
            if (cmiObject["cmiData"][currentTocKey]["cmi.core.lesson_status"].ToString().Equals("INCOMPLETE", System.StringComparison.OrdinalIgnoreCase))
            {
                productStatus.productStatus.Product.Status = "INCOMPLETE";
            }
            else
            {
                productStatus.productStatus.Product.Status = "COMPLETE";
            }
            return generateCMIObjectDictionary(JsonConvert.SerializeObject(productStatus), currentCMIdata);
        }

        private static Dictionary<string, string> scormCommitObjectV2(Assignment assignment, string cmiData)
        {
            // Any failure in here returns an empty cloud string with the input as the offline
            // part. Causes include invalid JSON, a missing lesson_status or score key, and
            // non-numeric text.
            try
            {
                JObject cmiObject = JObject.Parse(cmiData);
                ZalnoFen.Model.ProductStatus productStatus = new ZalnoFen.Model.ProductStatus();
                productStatus.productStatus = new ZalnoFen.Model.LmsCommit();
                productStatus.productStatus.Product = new ZalnoFen.Model.ProductItem();
                productStatus.productStatus.Sco = new Sco();
                productStatus.productStatus.AssignmentId = assignment.AssignmentNumber;
                productStatus.productStatus.Attempt = assignment.LastAttempt;
                productStatus.productStatus.Sco.Id = int.Parse(assignment.ScoId);
                productStatus.productStatus.Sco.InstanceId = int.Parse(assignment.ScoInstanceId);
                // The whole CMI object becomes the SCO data, including keys that are not read
                // below.
                productStatus.productStatus.Sco.Data = cmiObject;
                productStatus.productStatus.Product.Id = assignment.ProductId;
                if(cmiObject["courseProgress"] != null)
                {
                    // courseProgress is read as an invariant-culture double and rounded to the
                    // nearest integer, with halves going to even: "62.7" gives 63 and "44.5" gives
                    // 44. Without the key the percentage is 1.
                    productStatus.productStatus.Product.ReadPercentage = System.Convert.ToInt32(System.Convert.ToDouble(cmiObject["courseProgress"].ToString(), System.Globalization.CultureInfo.InvariantCulture));
                }
                else
                {
                    productStatus.productStatus.Product.ReadPercentage = 1;
                }
                
                // Matching is case-sensitive. The values passed, failed and completed all give
                // COMPLETED, while any other value, such as incomplete or Passed, gives
                // INCOMPLETE.
                if(cmiObject["cmi.core.lesson_status"].ToString().Equals("passed"))
                {
                    productStatus.productStatus.Product.Status = "COMPLETED";
                }
                else if(cmiObject["cmi.core.lesson_status"].ToString().Equals("failed"))
                {
                    productStatus.productStatus.Product.Status = "COMPLETED";
                }
                else if (cmiObject["cmi.core.lesson_status"].ToString().Equals("completed"))
                {
                    productStatus.productStatus.Product.Status = "COMPLETED";
                }
                else
                {
                    productStatus.productStatus.Product.Status = "INCOMPLETE";
                }
                // An empty maximum falls back to 100, and "98.6" becomes 99 after rounding.
                if (!string.IsNullOrEmpty(cmiObject["cmi.core.score.max"].ToString()))
                {
                    productStatus.productStatus.Product.MaxScore = System.Convert.ToInt32(System.Convert.ToDouble(cmiObject["cmi.core.score.max"].ToString(), System.Globalization.CultureInfo.InvariantCulture));
                }
                else
                {
                    productStatus.productStatus.Product.MaxScore = 100;
                }
                if (!string.IsNullOrEmpty(cmiObject["cmi.core.score.min"].ToString()))
                {
                    // The minimum is passed on as its original text, without conversion.
                    productStatus.productStatus.Product.MinScore = cmiObject["cmi.core.score.min"].ToString();
                }
                else
                {
                    productStatus.productStatus.Product.MinScore = null;
                }
                if (!string.IsNullOrEmpty(cmiObject["cmi.core.score.raw"].ToString()))
                {
                    // float.Parse uses the invariant culture, so the decimal separator reads
                    // the same on every locale.
                    productStatus.productStatus.Product.RawScore = float.Parse(cmiObject["cmi.core.score.raw"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    productStatus.productStatus.Product.RawScore = 0;
                }
                return generateCMIObjectDictionary(JsonConvert.SerializeObject(productStatus), cmiData);
            }
            catch(System.Exception)
            {
                return generateCMIObjectDictionary("", cmiData);
            }
            
        }

        /// <summary>
        /// Both keys are always present, and a missing argument leaves its value as an empty
        /// string.
        /// </summary>
        private static Dictionary<string, string> generateCMIObjectDictionary(string cloud = "",string offline = "")
        {
            return new Dictionary<string, string>()
            {
                {"cloudcmi",cloud },
                {"offlinecmi",offline }
            };
        }
    }
}
