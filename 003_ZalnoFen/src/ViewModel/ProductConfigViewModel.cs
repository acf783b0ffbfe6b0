/*
 * Fetches a product's saved SCORM or ICF runtime state for the current user, stores it locally,
 * then reports through the ScormConfigCommand's callbackListener. Only the CMIDATA action makes
 * the request; any other action invokes the callback at once with ERROR and an empty message. On
 * success, non-ICF products store the attempt number and the CMI data for their SCO, with two
 * fields URL-decoded, along with the SCO instance id and TOC id. ICF products store the whole
 * response instead.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Web;
using ZalnoFen.com.dorvanor.factory;
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Home;
using ZalnoFen.Model.Response;
using ZalnoFen.offline;
using ZalnoFen.Model;

namespace ZalnoFen.ViewModel
{
    public class ProductConfigViewModel : BaseViewModel
    {
        private APIResponseStatus status = APIResponseStatus.ERROR;

        private string data = "";
        private ScormConfigCommand command;
        public override async void Execute(ICommands commands)
        {
            this.command = (ScormConfigCommand)commands;
            if (command.ActionType == ActionType.CMIDATA)
            {
                Cloud.Model.Response response = await CloudService.GetCloud().GetScormConfig(command.id, command.AssetId, App.UserId);
                if (response.status == "error")
                {
                    Error error = JsonConvert.DeserializeObject<Error>(response.data);
                    data = error.Message;
                    status = APIResponseStatus.ERROR;
                }
                else if (response.status == "internalError")
                {
                    data = response.data;
                    status = APIResponseStatus.INTERNAL_ERROR;
                }
                else
                {
                    data = response.data;
                    status = APIResponseStatus.SUCCESS;
                    JObject jObj = JObject.Parse(data);
                    Product product = DBService.GetDB().GetProduct(command.id);
                    if (jObj["attempt"] != null && !string.Equals("icf", product.Format, System.StringComparison.OrdinalIgnoreCase))
                    {
                        DBService.GetDB().UpdateAttemptFromConfig(product, int.Parse(JObject.Parse(data)["attempt"].ToString()));
                    }
                    string temp = "";
                    string tempcmidata = jObj["cmiData"].ToString();
                    string tempscoinstanceId = jObj["scoInstanceId"].ToString();
                    string toc;
                    if (!string.Equals("icf", product.Format, System.StringComparison.OrdinalIgnoreCase))
                    {
                        // Takes the value of the first property of the first child under
                        // "parcedxml", parses it as JSON and reads its "scoId". That id keys this
                        // product's entry in cmiData. This throws if "parcedxml" is missing or
                        // empty.
                        string scormJson = jObj["parcedxml"].ToList().ToArray()[0].Cast<JProperty>().ToList().ToArray()[0].Value.ToString();
                        JObject.Parse(scormJson);
                        toc = JObject.Parse(scormJson)["scoId"].ToString();
                        // An empty cmiData object leaves temp empty, so an empty string is stored
                        // as the CMI data.
                        if (!tempcmidata.Equals("{}"))
                        {
                            JToken jToken = jObj["cmiData"][toc];
                            if (jToken != null)
                            {
                                temp = jToken.ToString();
                                // The Contains checks run on the JSON text, and each matched value
                                // is URL-decoded and written back into the token; for example,
                                // "page%3D3" becomes "page=3".
                                if (temp.Contains("cmi.core.suspend_data"))
                                {
                                    string tempCmiSuspendData = HttpUtility.UrlDecode(JObject.Parse(temp)["cmi.core.suspend_data"].ToString());
                                    jToken["cmi.core.suspend_data"] = tempCmiSuspendData;
                                }
                                if (temp.Contains("cmi.core.lesson_location"))
                                {
                                    string tempCmiLessonLocation = HttpUtility.UrlDecode(JObject.Parse(temp)["cmi.core.lesson_location"].ToString());
                                    jToken["cmi.core.lesson_location"] = tempCmiLessonLocation;
                                }
                                if (temp.Contains("cmi.student_data.mastery_score") && jToken["cmi.student_data.mastery_score"] == null)
                                {
                                    jToken["cmi.student_data.mastery_score"] = "";
                                }
                                // temp is serialized again so that the decoded values are the ones
                                // stored.
                                temp = jToken.ToString();
                            }
                            else
                            {
                                // A missing entry for the SCO makes the callback report ERROR, but
                                // an empty CMI string is still stored below and data still holds
                                // the response.
                                status = APIResponseStatus.ERROR;
                            }
                        }
                    }
                    else
                    {
                        toc = jObj["currentTocId"].ToString();
                    }
                    if (!string.Equals("icf", product.Format, System.StringComparison.OrdinalIgnoreCase))
                    {
                        DBService.GetDB().AddCMIData(command.id, temp, tempscoinstanceId, toc);
                    }
                    else
                    {
                        // ICF products keep the whole response JSON as their CMI data, keyed by
                        // currentTocId.
                        DBService.GetDB().AddCMIData(command.id, response.data, tempscoinstanceId, toc);
                    }
                }
            }
            // The null-conditional call allows a command that has no listener.
            command.callbackListener?.Invoke(status, data);
        }
    }
}
