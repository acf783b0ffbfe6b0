/*
 * Sends a changed first and last name for a user to the cloud service and, on success, rewrites
 * the locally stored account from the returned user and clears the cached home-page data before
 * reporting to the callback.
 */
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.offline;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Constants = ZalnoFen.Constants;

namespace ZalnoFen.ViewModel
{
    public class UpdateUserInfoViewModel : BaseViewModel
    {
        UpdateUserInfoCommand command;
        APIResponseStatus status = APIResponseStatus.ERROR;
        /// <summary>
        /// This initial text is what the callback receives when the first name is empty, together
        /// with the default ERROR status.
        /// </summary>
        string data = "Please Enter First Name";

        public override async void Execute(ICommands commands)
        {
            command = (commands as UpdateUserInfoCommand);
            // A null or empty first name skips the request entirely; a missing last name is still
            // sent.
            if (!string.IsNullOrEmpty(command.firstname))
            {
               

                ReadUserData req = new ReadUserData();
                req.Data = new UpdateUserInfo();
                req.Data.FirstName = command.firstname;
                req.Data.LastName = command.lastname;
                // The body is the ReadUserData wrapper serialized to JSON, with both names under
                // its Data object.
                var response = await CloudService.GetCloud().UpdateUserInfoAsync(JsonConvert.SerializeObject(req),command.userid);

                if (response.status == "error")
                {
                    Model.Response.Error errorResponse = JsonConvert.DeserializeObject<Model.Response.Error>(response.data);
                    data = errorResponse.Message;
                    status = APIResponseStatus.ERROR;
                }
                else if (response.status == "internalError")
                {
                    data = response.data;
                    // An internal error is reported here as ERROR, not INTERNAL_ERROR.
                    status = APIResponseStatus.ERROR;
                }
                else
                {
                    status = APIResponseStatus.SUCCESS;                            
                    // The user object is taken from the reply's "user" property before being
                    // deserialized into UserData.
                    UserData usersData = JsonConvert.DeserializeObject<UserData>(GetData("user", response.data));

                    // The stored account reuses the app's current access and refresh tokens and is
                    // marked logged in; last name and email are set only when the reply has
                    // non-empty values.
                    var tokenModel = new Tocken();
                    tokenModel.JwtTocken = App.tocken;
                    tokenModel.RefreshTocken = App.refersh;
                    tokenModel.IsLoggedIn = true;
                    tokenModel.FirstName = usersData.FirstName;
                    tokenModel.Id = usersData.Id;
                    if (!string.IsNullOrEmpty(usersData.LastName))
                    {
                        tokenModel.LastName = usersData.LastName;
                    }
                    if (!string.IsNullOrEmpty(usersData.Email))
                    {
                        tokenModel.EMail = usersData.Email;
                    }
                    DBService.GetDB().AddAccount(tokenModel);
                    // Both the in-memory home data and its database copy are cleared, so no cached
                    // home data from before the change remains.
                    HomeViewModel.homepagedata = "";
                    DBService.GetDB().RemoveHomedata();

                }
                // data is not assigned in the success branch, so with SUCCESS the callback gets
                // whatever data held before.
                command.callbackListener(status, data);
            }
            else
            {
                command.callbackListener(status, data);
            }

           
        }
        /// <summary>
        /// Returns the named top-level property as JSON text; for a missing property the JObject
        /// indexer yields null and ToString then throws.
        /// </summary>
        string GetData(string propertyName, string json)
        {
            JObject obj = JObject.Parse(json);
            return obj[propertyName].ToString();
        }

    }
}
