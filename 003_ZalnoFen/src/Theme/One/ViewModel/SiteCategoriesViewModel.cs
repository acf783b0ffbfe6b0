/*
 * Fetches the site's categories from the cloud service on a background task, saves a successful
 * result to the local database and reports the outcome through the command's callback. Execute
 * casts the command, starts the task and returns at once, so the caller learns the result only
 * through callbackListener. The status and message live in instance fields that every run
 * overwrites.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ZalnoFen.offline;
using ZalnoFen.Commands;
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Enumerations;
using ZalnoFen.Theme.One.Commands;
using ZalnoFen.ViewModel;
using ZalnoFen.Model.Home;
using ZalnoFen.Model.Response;

namespace ZalnoFen.Theme.One.ViewModel
{
    public class SiteCategoriesViewModel : BaseViewModel
    {
        Commands.SiteCategoriesCommand command;
        /// <summary>
        /// Starts as ERROR, but every path through the task sets it before the callback, so this
        /// initial value is never the one reported.
        /// </summary>
        APIResponseStatus status = APIResponseStatus.ERROR;
        string data = "";
        /// <summary>
        /// Nulls and unknown JSON members are ignored, so extra or absent fields in a category do
        /// not make deserialization fail.
        /// </summary>
        private JsonSerializerSettings _settings;


        public override void Execute(ICommands commands)
        {
            _settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };

             // A command of another type throws InvalidCastException here, synchronously to the
             // caller, before any task starts.
             command = (Commands.SiteCategoriesCommand)commands;

            System.Threading.Tasks.Task.Run(async () =>
            {
                try {
                Response response = await CloudService.GetCloud().GetSiteCategoriesAsync(-1, -1);
                if (response.status == "error") {
                    Model.Response.Error err = JsonConvert.DeserializeObject<Model.Response.Error>(response.data);
                    data = err.Message;
                    status = APIResponseStatus.ERROR;
                } else if (response.status == "internalError") {
                    data = response.data;
                    status = APIResponseStatus.INTERNAL_ERROR;
                } else {
                    data = response.data;
                    // On success, data must be a JSON object with a "categories" key. If that key
                    // is missing, the indexer yields null, ToString throws, and the catch reports
                    // INTERNAL_ERROR.
                    JObject parsedData = JObject.Parse(data);
                    List<Category> categoriesList = JsonConvert.DeserializeObject<List<Category>>(parsedData["categories"].ToString(), _settings);
                    // The database is written before status becomes SUCCESS, so an exception from
                    // the write is reported as INTERNAL_ERROR.
                    DBService.GetDB().InsertOrUpdateCategories(categoriesList);
                    status = APIResponseStatus.SUCCESS;
                }
                } catch (Exception ex) {
                    data = ex.Message;
                    status = APIResponseStatus.INTERNAL_ERROR;
                }
                // Runs on the background task after every outcome, including caught exceptions, so
                // the listener is not called on the caller's thread.
                command.callbackListener(status, data);
            });
        }
    }
}
