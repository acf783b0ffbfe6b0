/*
 * Signs a user in from a LoginCommand and reports through the command's callbacks. Execute
 * requires both a username and a password and rewrites long numeric usernames for non-personal
 * logins. It then either uses the command's tenant id or first looks up the tenants for that
 * username. One tenant leads straight to DoLogin, several are reported as "MultipleTenantExist",
 * and none produces a not-registered message. DoLogin posts the request and refuses accounts
 * linked elsewhere or already on the device; it then either stores the session or passes the new
 * token to callbackListenerToLinkUser.
 */
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.Dashboard;
using ZalnoFen.Model.Response;
using ZalnoFen.offline;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace ZalnoFen.ViewModel
{
    public class LoginViewModel : BaseViewModel
    {
        private APIResponseStatus status = APIResponseStatus.ERROR;

        /// <summary>
        /// Message used for an empty username or password; every other path sets its own text
        /// before calling back.
        /// </summary>
        private string data = "Please Enter Username/Password";
        private LoginCommand command;
        private JsonSerializerSettings settingsJson;
        private LoginResponse loginresponseModel;
        private UserInfo userdata;
        private Tocken tocken;

        public override async void Execute(ICommands commands)
        {
            command = (LoginCommand)commands;
            settingsJson = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
            if (!string.IsNullOrEmpty(command.username) && !string.IsNullOrEmpty(command.password))
            {
                UserLoginRequest loginReq = new UserLoginRequest();
                double phone;
                // Any username that double.TryParse accepts counts as numeric here, which includes
                // forms such as "1e5" or "12.5" as well as plain digit strings.
                bool isPhoneNumnber = double.TryParse(command.username, out phone);
                loginReq.UserName = command.username;
                loginReq.PlatformId = command.platformId;
                loginReq.Password = command.password;
                loginReq.RequestType = "login";
                if (isPhoneNumnber && command.loginType != LoginType.personal && loginReq.UserName.Length >= 10)
                {
                    // Keeps the last 10 digits and adds the 91 prefix, e.g. "09876543210" becomes
                    // "919876543210". A numeric name shorter than 10 characters is sent as typed.
                    loginReq.UserName = loginReq.UserName.Substring(loginReq.UserName.Length - 10);
                    loginReq.UserName = "91" + loginReq.UserName;
                }
                // Without a tenant id, the tenants registered for this username are fetched and
                // saved locally before any login attempt.
                if (string.IsNullOrEmpty(command.tenantId))
                {
                    Cloud.Model.Response response = await CloudService.GetCloud().SearchTenants(loginReq.UserName, loginReq.RequestType);
                    if (response.status == "error")
                    {
                        Error error = JsonConvert.DeserializeObject<Error>(response.data, settingsJson);
                        data = error.Message;
                        status = APIResponseStatus.ERROR;
                    }
                    else if (response.status == "internalError")
                    {
                        data = response.data;
                        status = APIResponseStatus.ERROR;

                        App.isLoggedIn = false;
                    }
                    else
                    {
                        List<Tenant> tenants = new List<Tenant>();
                        try
                        {
                            // If the response has no "tenants" array or it cannot be parsed, the
                            // list stays empty and the steps below still run.
                            tenants = JsonConvert.DeserializeObject<List<Tenant>>(JObject.Parse(response.data)["tenants"].ToString(), settingsJson);
                        }
                        catch (Exception)
                        {
                        }
                        DBService.GetDB().InsertTenants(tenants, false);
                        // The count comes from the tenant list read back from the database after
                        // the insert, not from the parsed response.
                        tenants = DBService.GetDB().FetchAllTenants();
                        if (tenants.Count == 1)
                        {
                            loginReq.TenantId = tenants[0].TenantId;
                            DoLogin(loginReq);
                        }
                        else if (tenants.Count > 1)
                        {
                            // Several tenants give SUCCESS with the marker text
                            // "MultipleTenantExist". A later command that carries tenantId skips
                            // this lookup and logs in directly.
                            command.callbackListener(APIResponseStatus.SUCCESS, "MultipleTenantExist");
                        }
                        else
                        {
                            status = APIResponseStatus.ERROR;
                            command.callbackListener(status, "The username " + command.username + " is not registered. Please contact your administrator.");
                        }
                        // This branch makes its own callbacks, either directly or through DoLogin,
                        // so it returns before reaching the shared callback used by the error
                        // branches.
                        return;
                    }
                    command.callbackListener(status, data);
                }
                else
                {
                    loginReq.TenantId = command.tenantId;
                    DoLogin(loginReq);
                }
            }
            else
            {
                command.callbackListener(status, data);
            }
        }

        /// <summary>
        /// Returns true for any string that contains a hyphen, with no further check. Otherwise
        /// MailAddress must parse the string and its Address must equal the input exactly, so a
        /// form with a display name and angle brackets fails. A parse exception also gives false.
        /// </summary>
        public bool IsValidEmail(string email)
        {
            bool succss = false;
            if (email.Contains("-"))
            {
                succss = true;
            }
            else
            {
                try
                {
                    var addr = new MailAddress(email);
                    if (addr.Address == email)
                    {
                        succss = true;
                    }
                }
                catch (Exception)
                {
                    succss = false;
                }
            }
            return succss;
        }

        /// <summary>
        /// Matches when a single digit, optionally preceded by a plus sign, appears anywhere in the
        /// string, so "abc1" also matches.
        /// </summary>
        public bool IsPhoneNumber(string number)
        {
            return (Regex.Match(number, @"\+?[0-9]").Success);
        }

        /// <summary>
        /// Requests the institution details without waiting for them and stores the parsed result
        /// in the database. JObject.Parse requires the body to be a JSON object, and any failure in
        /// parsing or storing is only logged.
        /// </summary>
        private void GetInstitutionId(string institutionId)
        {
            Task.Run(async () =>
            {
                Cloud.Model.Response response = await CloudService.GetCloud().FetchInstitutionLogoAsync(institutionId);
                string json = response.data;
                try
                {
                    OverViewInstitutionDetails readMaterial = JsonConvert.DeserializeObject<OverViewInstitutionDetails>(JObject.Parse(json).ToString(), settingsJson);
                    DBService.GetDB().InsertOrUpdateInstitutionDetails(readMaterial);
                }
                catch (Exception e)
                {
                    System.Console.WriteLine("Exception : " + e);
                }
            });
        }

        /// <summary>
        /// Sends the login request and turns the response into callbacks. On success it builds a
        /// Tocken from the login response and from the user info that CommonUtils returns for the
        /// JWT, then applies the checks and session steps below.
        /// </summary>
        private async void DoLogin(UserLoginRequest loginReq)
        {
            Cloud.Model.Response response = await CloudService.GetCloud().AccountLogin(JsonConvert.SerializeObject(loginReq));
            if (response.status == "error")
            {
                Error error = JsonConvert.DeserializeObject<Error>(response.data, settingsJson);
                // Personal logins show the first detail message when one is present and non-empty;
                // every other case uses the general error message.
                if (command.loginType == LoginType.personal && error.Detail != null && error.Detail.Count > 0 && !string.IsNullOrEmpty(error.Detail[0].Message))
                {
                    data = error.Detail[0].Message;
                }
                else
                {
                    data = error.Message;
                }
                status = APIResponseStatus.ERROR;
            }
            else if (response.status == "internalError")
            {
                data = response.data;
                status = APIResponseStatus.ERROR;
                App.isLoggedIn = false;
            }
            else
            {
                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };
                loginresponseModel = JsonConvert.DeserializeObject<LoginResponse>(response.data, settings);
                userdata = JsonConvert.DeserializeObject<UserInfo>(CommonUtils.GetInstance().GetUserInfo(loginresponseModel.Tocken), settings);
                string userAlreadyLinkedWithDifferentAccount = CommonUtils.GetInstance().UserAlreadyLinkedWithDifferentAccount(userdata.Iss, userdata.UserID);
                if (userAlreadyLinkedWithDifferentAccount != null)
                {
                    // The message starts with the value returned above, and a doubled word from
                    // the join is collapsed. For example, a returned "Work Account" gives "Work
                    // Account account already linked...", which becomes "Work account already
                    // linked...".
                    data = userAlreadyLinkedWithDifferentAccount + " account already linked. Unlink that account to login with a different account";
                    data = data.Replace("Account account", "account");
                    status = APIResponseStatus.ERROR;
                    command.callbackListener(status, data);
                    return;
                }
                else if (CommonUtils.GetInstance().UserAlreadyLoggedin(userdata.Iss))
                {
                    data = "This account already exist on your device.";
                    status = APIResponseStatus.ERROR;
                    command.callbackListener(status, data);
                    return;
                }
                // From here the login is accepted: the public token is reset and any running sync
                // is cancelled before the new session is written.
                App.PublicTocken = "";
                App.SyncHandler?.CancelSync();
                status = APIResponseStatus.SUCCESS;
                data = response.data;

                tocken = new Tocken();
                tocken.JwtTocken = loginresponseModel.Tocken;
                tocken.RefreshTocken = loginresponseModel.RefreshTocken;
                tocken.Name = userdata.Name;
                tocken.EMail = userdata.Email;
                tocken.FirstName = userdata.FirstName;
                tocken.TemporaryLogin = userdata.TemporaryLogin;
                tocken.Department = loginresponseModel.UserData.Department;
                tocken.EmployeeCode = loginresponseModel.UserData.EmployeeCode;
                tocken.OrgRole = loginresponseModel.UserData.Designation;
                tocken.SystemRole = loginresponseModel.UserData.UserTypeName;
                // Int64.Parse throws if userdata.Exp is not an integer string.
                tocken.UserExpTime = Int64.Parse(userdata.Exp);
                tocken.Id = userdata.UserID;
                tocken.LastName = userdata.LastName;
                tocken.IsAdmin = userdata.Admin;
                // The session is activated when this is the first account on the device, or when
                // the stored account for this Iss value is already linked. Any other case goes to
                // callbackListenerToLinkUser and leaves the App session fields as they were.
                if (CommonUtils.GetInstance().isFirstAccountLogin() || DBService.GetDB().GetAccount(userdata.Iss).LinkStatus == (int)AccountLinkStatus.Linked)
                {
                    if (CommonUtils.GetInstance().isFirstAccountLogin())
                    {
                        // A first account starts from an emptied local database.
                        DBService.GetDB().ClearRealmDB();
                    }
                    // A temporary login still stores the account and tokens but leaves both the
                    // stored flag and the App logged-in flag false.
                    if (userdata.TemporaryLogin)
                    {
                        tocken.IsLoggedIn = false;
                        App.isLoggedIn = false;
                    }
                    else
                    {
                        App.isLoggedIn = true;
                        tocken.IsLoggedIn = true;
                    }
                    DBService.GetDB().UpdateAccount(userdata.Iss, tocken, 1, true, loginReq.UserName);
                    App.TenantID = userdata.Iss;
                    App.UserId = userdata.UserID;
                    App.tocken = loginresponseModel.Tocken;
                    App.refersh = loginresponseModel.RefreshTocken;
                    App.UserName = tocken.FirstName;
                    App.Department = loginresponseModel.UserData.Department;
                    App.EmployeeCode = loginresponseModel.UserData.EmployeeCode;
                    App.OrgRole = loginresponseModel.UserData.Designation;
                    App.SystemRole = loginresponseModel.UserData.UserTypeName;
                    App.IsAdmin = userdata.Admin;
                    App.InstitutionId = userdata.InstitutionId;
                    DBService.GetDB().AddAccount(tocken);
                    DBService.GetDB().UpdateJWTTocken(App.tocken);
                    // The cloud client receives the new JWT before GetInstitutionId issues its
                    // request. Sync data is removed before the caller is told of success.
                    CloudService.GetCloud().UpdateTocken(App.tocken, null);
                    GetInstitutionId(userdata.InstitutionId);
                    DBService.GetDB().RemoveSyncData();
                    command.callbackListener(status, data);
                }
                else
                {
                    userAlreadyLinkedWithDifferentAccount = CommonUtils.GetInstance().UserAlreadyLinkedWithDifferentAccount(userdata.Iss, userdata.UserID);
                    if (userAlreadyLinkedWithDifferentAccount != null)
                    {
                        data = userAlreadyLinkedWithDifferentAccount + " account already linked. Unlink that account to login with a different account";
                        data = data.Replace("Account account", "account");
                        status = APIResponseStatus.ERROR;
                        command.callbackListener(status, data);
                        return;
                    }
                    // App.UserId is not changed in this branch, so the callback receives whatever
                    // it held before this login, alongside the new user's id and token.
                    command.callbackListenerToLinkUser(status, data, App.UserId, userdata.UserID, tocken);
                }
                // Linked account details are fetched on a separate thread after either accepted
                // outcome and are not awaited. The return keeps this path away from the shared
                // callback, which only the error branches reach.
                new Thread(new ThreadStart(()=>CommonUtils.GetInstance().FetchLinkedUserAccountDetails(loginReq.UserName, loginReq.RequestType))).Start();
                return;
            }
            command.callbackListener(status, data);
        }

    }
}
