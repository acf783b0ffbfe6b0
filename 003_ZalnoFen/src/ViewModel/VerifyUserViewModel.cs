/*
 * Starts user verification by phone number: with no tenant given it searches for the user's
 * tenants and proceeds with the only one, stops when there are several, or reports none. It then
 * fetches a tenant token when the tenant differs from App.TenantID and calls the verify endpoint.
 * Execute, PrepareForVerify and DoVerify run in that order and share the command, status and data
 * fields. Most outcomes go to callbackListenerverifyOTP; the tenant-search error, multiple-tenant
 * and no-tenant cases use callbackListener.
 */
using ZalnoFen.Cloud;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.offline;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using Constants = ZalnoFen.Constants;

namespace ZalnoFen.ViewModel
{
    public class VerifyUserViewModel : BaseViewModel
    {
        private JsonSerializerSettings settingsJson;
        VerifyUserCommand command;
        APIResponseStatus status = APIResponseStatus.ERROR;
        string data = "Sorry something went wrong.Please try after sometime.";
        public override async void Execute(ICommands commands)
        {
            settingsJson = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
            command = (commands as VerifyUserCommand);
            // The current user id and token are copied to the App "Old" fields before any request
            // is made.
            App.OldUserId = App.UserId;
            App.OldToken = App.tocken;

            // Both type and phone number are required; otherwise the default ERROR status and
            // generic message go to callbackListenerverifyOTP with empty fields.
            if (!string.IsNullOrEmpty(command.type) && !string.IsNullOrEmpty(command.phonenumber))
            {
                UserVerifyRequest userverifyReq = new UserVerifyRequest();
                userverifyReq.Type = command.type;
                userverifyReq.PhoneNumber = command.phonenumber;
                userverifyReq.DeviceType = command.DeviceType;
                if (string.IsNullOrEmpty(command.tenantId))
                {
                    userverifyReq.PhoneNumber = command.phonenumber;
                    // The search purpose sent is "forgotPassword" or "userVerify", chosen by the
                    // command's forgotPassword flag.
                    var details = await CloudService.GetCloud().SearchTenants(userverifyReq.PhoneNumber, command.forgotPassword ? "forgotPassword" : "userVerify");
                    if (details.status == "error")
                    {
                        Model.Response.Error errorResponse = JsonConvert.DeserializeObject<Model.Response.Error>(details.data);
                        status = APIResponseStatus.ERROR;
                        command.callbackListener(status, errorResponse.Message);

                    }
                    else if (details.status == "internalError")
                    {
                        data = details.data;
                        status = APIResponseStatus.ERROR;
                        command.callbackListenerverifyOTP(status, data, "", "", "", "");
                    }
                    else
                    {

                        // The tenant list is read from the reply's "tenants" array; settingsJson
                        // skips nulls and ignores unknown members.
                        string tenantsString = JObject.Parse(details.data)["tenants"].ToString();
                        List<Tenant> userTenants = JsonConvert.DeserializeObject<List<Tenant>>(tenantsString, settingsJson);
                        DBService.GetDB().InsertTenants(userTenants, command.forgotPassword);
                        // The count tested below comes from all tenants in the database after the
                        // insert, not from the parsed reply.
                        userTenants = DBService.GetDB().FetchAllTenants();
                        // Exactly one tenant lets verification continue with its id; two or more
                        // end here with SUCCESS and "MultipleTenantExist"; none gives ERROR,
                        // worded by forgotPassword as not registered or already verified.
                        if (userTenants.Count == 1)
                        {
                            userverifyReq.TenantId = userTenants[0].TenantId;
                            PrepareForVerify(userverifyReq);
                        }
                        else if (userTenants.Count > 1)
                        {
                            command.callbackListener(APIResponseStatus.SUCCESS, "MultipleTenantExist");
                        }
                        else
                        {
                            status = APIResponseStatus.ERROR;
                            if (command.forgotPassword)
                            {
                                command.callbackListener(status, "The username " + command.phonenumber + " is not registered. Please contact your administrator.");
                            }
                            else
                            {
                                command.callbackListener(status, "The username " + command.phonenumber + " is already verified. Please contact your administrator.");
                            }
                            
                        }
                    }
                }
                else
                {
                    // A tenant id supplied by the command skips the search and goes straight to
                    // token handling.
                    userverifyReq.TenantId = command.tenantId;
                    PrepareForVerify(userverifyReq);

                }
            }
            else
            {
                command.callbackListenerverifyOTP(status, data, "", "", "", "");
            }
        }
        /// <summary>
        /// async void, so its callers do not wait for it: Execute finishes before verification
        /// does, and the callbacks are the only result.
        /// </summary>
        async void PrepareForVerify(UserVerifyRequest userverifyReq)
        {
            // TenantId must be non-null for this Equals call. A token is requested only when the
            // tenant differs from App.TenantID; for the same tenant the client's current token is
            // used as is.
            if (!userverifyReq.TenantId.Equals(App.TenantID))
            {
                PreTocken preTocken = new PreTocken();
                preTocken.ID = userverifyReq.TenantId;
                // The body pairs the tenant id with the secret that CommonUtils returns for that
                // tenant.
                preTocken.SECRET = CommonUtils.GetInstance().GetSecretKey(userverifyReq.TenantId);
                var TenantTocken = await CloudService.GetCloud().TenantTocken(JsonConvert.SerializeObject(preTocken));
                // On token errors status and data are set and reported to the callback.
                if (TenantTocken.status == "error")
                {
                    Model.Response.Error errorResponse = JsonConvert.DeserializeObject<Model.Response.Error>(TenantTocken.data);
                    data = errorResponse.Message;
                    status = APIResponseStatus.ERROR;
                    command.callbackListenerverifyOTP(status, data, "", "", "", "");
                    
                }
                else if (TenantTocken.status == "internalError")
                {
                    data = TenantTocken.data;
                    status = APIResponseStatus.ERROR;
                    command.callbackListenerverifyOTP(status, data, "", "", "", "");
                   
                }
                else
                {
                    LoginResponse res = JsonConvert.DeserializeObject<LoginResponse>(TenantTocken.data);
                    // The new tenant token is kept in App.TockenForVerifyReset and installed on
                    // the cloud client for this tenant before verifying.
                    App.TockenForVerifyReset = res.Tocken;
                    CloudService.GetCloud().UpdateTocken(res.Tocken, userverifyReq.TenantId);
                    DoVerify(userverifyReq);
                }
            }
            else
            {
                DoVerify(userverifyReq);
            }
            

        }
        async void DoVerify(UserVerifyRequest userverifyReq)
        {
            
            var response = await CloudService.GetCloud().VerifyUserAsync(JsonConvert.SerializeObject(userverifyReq), command.forgotPassword);
            // Whatever the outcome, the cloud client then goes back to App.tocken, replacing any
            // tenant token set in PrepareForVerify.
            CloudService.GetCloud().UpdateTocken(App.tocken);

            if (response.status == "error")
            {
                Model.Response.Error errorResponse = JsonConvert.DeserializeObject<Model.Response.Error>(response.data);
                // A NOT_FOUND error code is reported as the literal "NOT_FOUND" instead of its
                // message, so listeners can test for it.
                if (errorResponse.Code == "NOT_FOUND")
                {
                    data = "NOT_FOUND";
                }
                else
                {
                    data = errorResponse.Message;
                }
                status = APIResponseStatus.ERROR;
                command.callbackListenerverifyOTP(status, data, "", "", "", "");
            }
            else if (response.status == "internalError")
            {
                data = response.data;
                status = APIResponseStatus.ERROR;
                command.callbackListenerverifyOTP(status, data, "", "", "", "");
            }
            else
            {
                status = APIResponseStatus.SUCCESS;
                UserVerifyResponse verifyRes = JsonConvert.DeserializeObject<UserVerifyResponse>(response.data);
                // On success the listener gets the verified user's id, full name, sender id and
                // phone, plus the tenant id the request used.
                command.callbackListenerverifyOTP(status, verifyRes.UserId, verifyRes.FullName, verifyRes.SenderId, verifyRes.Phone, userverifyReq.TenantId);
            }
        }

    }
}
