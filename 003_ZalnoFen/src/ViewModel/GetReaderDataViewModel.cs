/*
 * Loads reader data for a product, stores it as CMI data in the local database and returns the raw
 * reply through the command's callback. For zip-format products the SCORM ids are read out of
 * readerConfig before saving. Other formats are saved with empty ids unless the command is a
 * review.
 */
using System;
using System.Linq;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Response;
using Newtonsoft.Json.Linq;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;

namespace ZalnoFen.ViewModel
{
    public class GetReaderDataViewModel : BaseViewModel
    {
        private GetReaderDataCommand command;

        private APIResponseStatus status = APIResponseStatus.ERROR;

        private string data = "";

        public override async void Execute(ICommands commands)
        {
            command = (GetReaderDataCommand)commands;
            Response resp = await Cloud.CloudService.GetCloud().GetReaderData(command.id.ToString(), command.review, command.attempt, command.assignmentId);
            if (resp.status == "error")
            {
                Error err = Newtonsoft.Json.JsonConvert.DeserializeObject<Error>(resp.data);
                data = err.Message;
                status = APIResponseStatus.ERROR;
            }
            else if (resp.status == "internalError")
            {
                data = resp.data;
                status = APIResponseStatus.INTERNAL_ERROR;
            }
            else
            {
                status = APIResponseStatus.SUCCESS;
                data = resp.data;
                JObject jsonObject = JObject.Parse(data);
                Product product = DBService.GetDB().GetProduct(command.id);
                // Any exception in this block falls through to the catch, including one from a
                // missing product or from a readerConfig whose shape does not match.
                try
                {
                    if (string.Equals("zip", product.Format, StringComparison.OrdinalIgnoreCase))
                    {
                        string scorm = jsonObject["readerConfig"]["scoInstanceId"].ToString();
                        // Takes the first element of parcedxml and then the value of its first
                        // property, which is itself a JSON string that is parsed again for scoId.
                        string s = jsonObject["readerConfig"]["parcedxml"].ToList().ToArray()[0].ToObject<JObject>().Properties().ToList()[0].Value.ToString();
                        JObject scoObject = JObject.Parse(s);
                        string sco = JObject.Parse(s)["scoId"].ToString();

                        DBService.GetDB().AddCMIData(command.id, resp.data, scorm, sco);
                    }
                    else
                    {
                        // For products that are not zip, review requests are not saved here.
                        if (!command.review)
                        {
                            DBService.GetDB().AddCMIData(command.id, data, "", "");
                        }
                    }
                }
                catch (Exception)
                { 
                    // The data is saved with empty SCO ids even when review is set.
                    DBService.GetDB().AddCMIData(command.id, data, "", "");
                }
            }
            // The null-conditional skips the callback when none was given.
            command.callbackListener?.Invoke(status, data);
        }
    }
}
