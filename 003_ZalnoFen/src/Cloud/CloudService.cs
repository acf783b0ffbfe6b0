/*
 * Sends the app's backend requests and turns each reply into a Response. Its status is "data" for
 * a 2xx reply, "error" for any other reply, and "internalError" when sending throws or a token
 * refresh fails. Its data holds the JSON property named like the status, or else the raw body.
 * Requests go out three ways: through the one shared HttpClient, whose token and tenant headers
 * UpdateTocken sets and UpdateBase carries over; through a new client per call, built by
 * GetHttpClient or GetHttpClientPublic from the tocken field; or as hand-built PATCH and POST
 * messages that carry their own token header. On a 401, every path except the account calls runs
 * GetRefreshTocken once and resends; GetRefreshTocken itself goes through HTTPTask with
 * isFromAccount set, so it cannot start another refresh.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Model;
using ZalnoFen.Model.Exam;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using Newtonsoft.Json;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace ZalnoFen.Cloud
{
    public class CloudService
    {
        /// <summary>
        /// Timeout in seconds for every client this class configures itself: the shared one, the
        /// one UpdateBase builds, and both per-call builders. The hand-built PATCH and POST clients
        /// don't set it, so the HttpClient default applies to them.
        /// </summary>
        const int TIME_OUT = 50;
        /// <summary>
        /// The last token passed to UpdateTocken. It is read when per-call clients are built and
        /// when the per-call HTTPTask puts the header back after a refresh.
        /// </summary>
        public string tocken;
        /// <summary>
        /// Shared client used by the HTTPTask overload that takes no client. UpdateBase replaces it
        /// and UpdateTocken sets its default headers.
        /// </summary>
        HttpClient client;
        /// <summary>
        /// Set on the first GetCloud call. GetRefreshTocken updates its headers after a signed-out
        /// refresh.
        /// </summary>
        static CloudService instance;
        /// <summary>
        /// Page size for the report queries, so for example GetAssignmentSummaryProduct sends
        /// page-size=500.
        /// </summary>
        const int _pageSize = 500;

        public CloudService()
        {
            client = new HttpClient();
            client.Timeout = TimeSpan.FromSeconds(TIME_OUT);
            // The trailing slash makes relative paths resolve under BackendUrl. If BackendUrl ends
            // in a path segment api, "catalog/v1/banners" lands under api/, while a path with a
            // leading slash such as "/catalog/v1/favourites" starts from the host root and drops
            // api.
            client.BaseAddress = new Uri(App.BackendUrl + "/");
        }

        public static CloudService GetCloud()
        {
            // Created on the first call and reused afterwards. The public constructor still allows
            // separate instances, each with its own client.
            if (instance == null)
            {
                instance = new CloudService();
            }
            return instance;
        }

        /// <summary>
        /// HttpClient rejects changes to BaseAddress once it has sent its first request, so the
        /// shared client is replaced by one for the new root that keeps the token headers.
        /// </summary>
        public void UpdateBase()
        {
            // The old client's header collection is captured before the field is reassigned, so
            // the loop copies any X-Jwt-Token and tenantId that UpdateTocken set there.
            var headers = client.DefaultRequestHeaders;
            client = new HttpClient { Timeout = TimeSpan.FromSeconds(TIME_OUT), BaseAddress = new Uri(App.BackendUrl + "/") };
            // Each header keeps all its values, and TryAddWithoutValidation skips header format
            // checks.
            foreach (var header in headers)
            {
                client.DefaultRequestHeaders.TryAddWithoutValidation(header.Key, header.Value);
            }
        }

        public void UpdateTocken(string key, string tenantId = null)
        {
            // Add appends rather than replaces, so each header is removed first to keep a single
            // value.
            client.DefaultRequestHeaders.Remove("X-Jwt-Token");
            client.DefaultRequestHeaders.Add("X-Jwt-Token", key);
            client.DefaultRequestHeaders.Remove("tenantId");
            // A null tenantId falls back to App.TenantID; any other value is sent as given.
            client.DefaultRequestHeaders.Add("tenantId", tenantId == null ? App.TenantID : tenantId);
            // Kept for the per-call clients that GetHttpClient and GetHttpClientPublic build
            // later.
            this.tocken = key;
        }

        private string GetData(string propertyName, string json)
        {

            try
            {
                return JObject.Parse(json)[propertyName].ToString();
            }
            catch (Exception)
            {
                return json;
            }
        }

        /// <summary>
        /// Exchanges the expired token and the refresh token for new ones. Returns true for any
        /// status other than "error" or "internalError". When nobody is logged in, the new tokens
        /// and user details are stored as an account here instead of going through the normal login
        /// handling. A failed refresh while someone is signed in publishes the expired-session event.
        /// </summary>
        public async Task<bool> GetRefreshTocken()
        {
            // The request body pairs the expired App.tocken with App.refersh.
            RefreshTockenData refreshTockenData = new RefreshTockenData();
            refreshTockenData.ExpiredTocken = App.tocken;
            refreshTockenData.RefreshTocken = App.refersh;

   
            // RefreshToken sends with isFromAccount set, so a 401 on this call does not start
            // another refresh, and the reply is hidden in the log.
            var response = await RefreshToken(JsonConvert.SerializeObject(refreshTockenData));
            // HTTPTask produces only data, error or internalError, so this branch is the data
            // case.
            if (response.status != "error" && response.status != "internalError")
            {
                if (App.isLoggedIn)
                {
                    // Signed in: the new token reply goes to the normal login handling in
                    // CommonUtils.
                    CommonUtils.GetInstance().ProcessLoginSuccessResponse(response.data);
                }
                else
                {
                    // Null values and unknown JSON members are skipped instead of failing the
                    // parse.
                    var jsonSettings = new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        MissingMemberHandling = MissingMemberHandling.Ignore,
                    };

                    var apiResponse = JsonConvert.DeserializeObject<LoginResponse>(response.data, jsonSettings);

                    // The new pair replaces the app-wide token and refresh token before anything
                    // is stored.
                    App.tocken = apiResponse.Tocken;
                    App.refersh = apiResponse.RefreshTocken;

                    Tocken toc = new Tocken();
                    toc.JwtTocken = App.tocken;
                    toc.RefreshTocken = App.refersh;

                    // User details are read through CommonUtils.GetUserInfo from the new
                    // App.tocken, then parsed with the same lenient settings.
                    UserInfo userInfo = JsonConvert.DeserializeObject<UserInfo>(CommonUtils.GetInstance().GetUserInfo(App.tocken), jsonSettings);

                    // The assignments run in order until one throws, and the empty catch keeps the
                    // fields set so far. If userInfo.Exp is "abc", long.Parse throws at
                    // UserExpTime, so Id, LastName and IsAdmin stay at their defaults while the
                    // account is still saved below. A null UserData stops the copying at
                    // Department in the same way.
                    try
                    {
                        toc.Name = userInfo.Name;
                        toc.EMail = userInfo.Email;
                        toc.FirstName = userInfo.FirstName;
                        toc.TemporaryLogin = userInfo.TemporaryLogin;
                        toc.Department = apiResponse.UserData.Department;
                        toc.EmployeeCode = apiResponse.UserData.EmployeeCode;
                        toc.OrgRole = apiResponse.UserData.Designation;
                        toc.SystemRole = apiResponse.UserData.UserTypeName;
                        toc.UserExpTime = long.Parse(userInfo.Exp);
                        toc.Id = userInfo.UserID;
                        toc.LastName = userInfo.LastName;
                        toc.IsAdmin = userInfo.Admin;
                    }
                    catch (Exception)
                    {
                    }
                    // These steps sit outside the try, so a null userInfo throws here and leaves
                    // GetRefreshTocken. When the refresh came from HTTPTask or a PATCH method,
                    // their catch turns that into internalError. The active account is chosen from
                    // the stored account matching userInfo.Iss before the new Tocken is added.
                    DBService.GetDB().SetActiveAccount(DBService.GetDB().GetAccount(userInfo.Iss));
                    DBService.GetDB().AddAccount(toc);
                    // The first call updates the shared singleton and the second updates this
                    // instance, which is the same object when this instance came from GetCloud.
                    // Remove before Add keeps a single header value either way, and with no tenant
                    // passed, tenantId falls back to App.TenantID.
                    GetCloud().UpdateTocken(App.tocken);
                    UpdateTocken(App.tocken);
                }

                return true;
            }
            // Reached when the refresh reply has status error or internalError. The false result
            // makes each caller give up with internalError instead of resending.
            if (App.isLoggedIn)
            {
                App.PublishEvent?.PublishForcedEvent(Enumerations.ForcedEventTypes.EXPIRED_TOCKEN_EVENT, true);
            }
            return false;
        }

        public async Task<Response> RefreshToken(string logindata)
        {
            string url = "account/v1/tokenRefresh?userData=true";
            // isFromAccount is true, so a 401 here is reported as error instead of calling
            // GetRefreshTocken again.
            return await HTTPTask(url, TaskType.POST, new StringContent(logindata, Encoding.UTF8, "application/json"), true);

        }


        /// <summary>
        /// Sends through the shared client, so the request carries the X-Jwt-Token and tenantId
        /// that UpdateTocken last set and times out after TIME_OUT seconds. isFromAccount marks the
        /// login and token-refresh calls: it turns off the 401 refresh and hides the response data
        /// in the log.
        /// </summary>
        public async Task<Response> HTTPTask(string url, TaskType taskType, StringContent content = null, bool isFromAccount = false)
        {
            Response httpResponse = new Response();
            try
            {
                HttpResponseMessage response = null;

                 // Only the four listed TaskType values send anything. Any other value leaves
                 // response null, the status check below then throws, and the catch reports
                 // internalError with the exception message.
                 switch (taskType)
                {
                     case TaskType.GET:
                        response = await client.GetAsync(url);
                        break;
                    case TaskType.PUT:
                        response = await client.PutAsync(url, content);
                        break;
                    case TaskType.POST:
                        response = await client.PostAsync(url, content);
                        break;
                    case TaskType.DELETE:
                        response = await client.DeleteAsync(url);
                        break;
                }

                System.Console.WriteLine(">>>>>>=" + client.BaseAddress);

                // A 401 from a non-account call gets one refresh and one resend. An account call's
                // 401 falls through and is reported as error with the server's body.
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && !isFromAccount)
                {
                    // The resend uses the same method as the switch and goes through the client
                    // field again, so a header update that GetRefreshTocken makes on this
                    // instance's client applies to it.
                    if (await GetRefreshTocken())
                        response = await (taskType == TaskType.PUT ? client.PutAsync(url, content) : taskType == TaskType.POST ? client.PostAsync(url, content) : taskType == TaskType.DELETE ? client.DeleteAsync(url) : client.GetAsync(url));
                    else
                    {

                        // Refresh failed: the original reply is dropped and a fixed message
                        // replaces the body. Only the Unauthorized event is logged, not the URL
                        // event at the end.
                        httpResponse.status = "internalError";
                        httpResponse.data = "Some thing went wrong";
                        CommonUtils.GetInstance().LogEvent("Unauthorized", UnauthorizedEventParams());
                        return httpResponse;
                    }
                }

                var json = await response.Content.ReadAsStringAsync();

                // Any non-2xx status, including a second 401 after the resend, maps to error, and
                // 2xx maps to data. The status string then doubles as the JSON property name that
                // GetData extracts.
                if (response.IsSuccessStatusCode == false)
                {
                    httpResponse.status = "error";
                }
                else
                {
                    httpResponse.status = "data";
                }

                // A 400 with body {"error":"Code expired"} gives status error and data Code
                // expired. A 200 whose body has no data property gives the whole body.
                httpResponse.data = GetData(httpResponse.status, json);
            }
            catch (Exception e)
            {
                // Network failures and timeouts land here. A request that outlasts TIME_OUT ends
                // with a cancellation exception, and data carries its message.
                httpResponse.status = "internalError";
                httpResponse.data = e.Message;
            }

            // Logged under the relative URL for every outcome except the failed-refresh return
            // above. Account calls log the status but replace data with [hidden], so login and
            // refresh replies don't reach the log.
            CommonUtils.GetInstance().LogEvent(url, new Dictionary<string, string>(){
                { "Status", httpResponse.status},
                {"Response Data", isFromAccount ? "[hidden]" : httpResponse.data}
            });

            return httpResponse;
        }



        public async Task<Response> AccountLogin(string logindata)
        {
            string url = "account/v1/login?userData=true";
            // Passes isFromAccount, so a 401 on login comes back as error with the server's body
            // instead of starting a token refresh, and the reply is hidden in the log.
            return await HTTPTask(url, TaskType.POST, new StringContent(logindata, Encoding.UTF8, "application/json"), true);
        }


        public async Task<Response> GetLaunchToken(string nounce)
        {
            // The nounce is appended to the path as given. Unlike login, this call takes the
            // normal path, so a 401 triggers a refresh.
            string url = "account/v1/launchToken/" + nounce;
            return await HTTPTask(url, TaskType.GET);

        }

        public async Task<Response> TenantTocken(string tenanttocken)
        {
            string url = "account/v1/token";
            // POSTs the caller's JSON through the shared client, with the normal 401 handling and
            // full logging of the reply data.
            return await HTTPTask(url, TaskType.POST, new StringContent(tenanttocken, Encoding.UTF8, "application/json"));
        }

        public async Task<Response> VerifyUserAsync(string verifyuser, bool forgotpassword)
        {
            string url = "";
            // forgotpassword only adds the forgotPassword=true query flag; the body and method are
            // the same in both cases.
            if (forgotpassword)
            {
                url = "account/v1/userVerify?forgotPassword=true";
            }
            else
            {
                url = "account/v1/userVerify";
            }

            return await HTTPTask(url, TaskType.POST, new StringContent(verifyuser, Encoding.UTF8, "application/json"));
        }

        public async Task<Response> CreatePasswordAsync(string createpassword, string userid)
        {
            // userid becomes a path segment, and the caller's JSON goes unchanged as the body.
            string url = "account/v1/users/" + userid + "/passwordByOtp";
            return await HTTPTask(url, TaskType.POST, new StringContent(createpassword, Encoding.UTF8, "application/json"));
        }

        public async Task<Response> GenerateOtpAsync(string generateotp)
        {
            // The caller's JSON is sent unchanged. Like the other account paths below, it does not
            // set isFromAccount, so a 401 triggers a refresh and the reply is logged.
            string url = "account/v1/otp";
            return await HTTPTask(url, TaskType.POST, new StringContent(generateotp, Encoding.UTF8, "application/json"));
        }
        public async Task<Response> ConfirmTempPasswordAsync(string generateotp)
        {
            string url = "account/v1/passwords";
            // The only account call here sent as PUT; the body is the caller's JSON as passed.
            return await HTTPTask(url, TaskType.PUT, new StringContent(generateotp, Encoding.UTF8, "application/json"));
        }

        public async Task<Response> VerifyOtpAsync(string verifyotp)
        {
            string url = "account/v1/otpVerify";
            return await HTTPTask(url, TaskType.POST, new StringContent(verifyotp, Encoding.UTF8, "application/json"));
        }


        public async Task<Response> UpdateUserInfoAsync(string updateinfo, string userid)
        {
            // PUT to users/{userid} with the caller's JSON as the body.
            string url = "account/v1/users/" + userid;
            return await HTTPTask(url, TaskType.PUT, new StringContent(updateinfo, Encoding.UTF8, "application/json"));
        }

        public async Task<Response> GetHomePageAsync()
        {
            // Passes null content explicitly; GET sends no body anyway.
            string url = "catalog/v2/homepageSettings";
            return await HTTPTask(url, TaskType.GET, null);
        }


        public async Task<Response> GetB2CHomePageAsync()
        {
            // clearCache=true is part of the query on every call.
            var url = "catalog/v1/pageSettings?url=home&clearCache=true";
            return await HTTPTask(url, TaskType.GET, null);
        }

        public async Task<Response> GetB2CCategoryAsync()
        {
            // The filter q=isActive==true is sent literally as part of the query.
            string url = "catalog/v1/categories?q=isActive==true";
            return await HTTPTask(url, TaskType.GET, null);
        }

        public async Task<Response> GetB2CShowcasesAsync()
        {
            // Sorted by sortOrder ascending and then by name, with a literal page size of 500
            // rather than _pageSize.
            string url = "catalog/v1/showcases?order-by=sortOrder,asc&order-by=name&page-size=500&isActive=true";
            return await HTTPTask(url, TaskType.GET, null);
        }


        public async Task<Response> GetB2CCShowCaseItems(string showcaseName)
        {
            // showcaseName goes into the path as given, and only the first page of ten published
            // products is requested.
            var url = $"catalog/v1/showcases/{showcaseName}/products?page-size=10&page-number=1&isPublished=true";
            return await HTTPTask(url, TaskType.GET, null);
        }

        public async Task<Response> GetB2CTrendingPageAsync()
        {
            // Same request as GetB2CCShowCaseItems with the showcase fixed to Trending.
            var url = $"catalog/v1/showcases/Trending/products?page-size=10&page-number=1&isPublished=true";
            return await HTTPTask(url, TaskType.GET, null);
        }

        public async Task<Response> GetSectionAsync(string id)
        {
            // The section id is a path segment, and results are ordered by name ascending.
            string url = "catalog/v2/homepageSections/" + id + "?order-by=name,asc";
            return await HTTPTask(url, TaskType.GET, null);
        }

        public async Task<Response> GetProductAsync(string id)
        {
            string url = "catalog/v2/products/" + id;
            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> GetCourseDetailsAsync(string id)
        {
            // courseDetails is a sub-path of the same product path that GetProductAsync reads.
            string url = "catalog/v2/products/" + id + "/courseDetails";
            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> GetScormReportAsync(string id, string userid, string assetid, string tenantid)
        {
            
			// Only the product id goes into the query; in B2C mode, isSubscribed=true is appended.
			string url = "catalog/v2/assignmentReports?productId=" + id + (CommonUtils.GetInstance().IsB2C() ? "&isSubscribed=true" : "");
            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> LinkUserAsync(string userid, string linkeduserId, string linkUserRequestBody)
        {
            // Both ids become path segments, and the caller's JSON is the body.
            string url = $"account/v1/users/{userid}/linkedUsers/{linkeduserId}";
            return await HTTPTask(url, TaskType.POST, new StringContent(linkUserRequestBody, Encoding.UTF8, "application/json"));
        }

        public async Task<Response> UnlinkkUserAsync(string userid, string linkUserTocken)
        {
            Response apiResponse = new Response();
            // Sent on a new client with no base address and no TIME_OUT, so the URI is built
            // absolute from BackendUrl and the client's default timeout applies. No tenantId
            // header is added.
            HttpClient scormclient = new HttpClient();
            var method = new HttpMethod("POST");

            var request = new HttpRequestMessage
            {
                Method = method,
                RequestUri = new Uri(App.BackendUrl + "/account/v1/users/" + userid + "/unLinkUser")
            };
            // The token comes from the argument, not from the tocken field or App.tocken.
            request.Headers.Add("X-Jwt-Token", linkUserTocken);
            try
            {
                HttpResponseMessage response = new HttpResponseMessage();
                response = await scormclient.SendAsync(request);
                // A 401 triggers one GetRefreshTocken call. If that fails, the usual internalError
                // result is returned and the Unauthorized event is logged.
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    if (await GetRefreshTocken())
                        response = await scormclient.SendAsync(request);
                    else
                    {
                        apiResponse.status = "internalError";
                        apiResponse.data = "Some thing went wrong";
                        CommonUtils.GetInstance().LogEvent("Unauthorized", UnauthorizedEventParams());
                        return apiResponse;
                    }
                }
                // Same status mapping as HTTPTask, but the outcome is not passed to LogEvent.
                var json = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode == false)
                {
                    apiResponse.status = "error";
                }
                else
                {
                    apiResponse.status = "data";
                }
                apiResponse.data = GetData(apiResponse.status, json);
            }
            catch (Exception e)
            {
                apiResponse.status = "internalError";
                apiResponse.data = e.Message;
            }
            return apiResponse;
        }

        public async Task<Response> toggleFavouriteStatus(int productID)
        {

            // POST with no body; the product id is formatted into the path.
            var url = $"catalog/v1/products/{productID}/toggleFavouriteStatus";
            return await HTTPTask(url, TaskType.POST);
        }

        public async Task<Response> GetScormConfig(int id, int asserId, string userId)
        {
            // The product is read from the local database, not the backend, to pick the assignment
            // whose number and attempt go into the URL.
            Product product = DBService.GetDB().GetProduct(id);
            var assignment = Helper.AssignmentHelper.GetRelevantAssignment(product);

            // No request is sent when there is no relevant assignment or its number is -1. The
            // caller gets internalError, and the product and user ids are logged.
            if (assignment == null || assignment.AssignmentNumber == -1)
            {
                var response = new Response();
                response.status = "internalError";
                response.data = "Some thing went wrong";
                CommonUtils.GetInstance().LogEvent("Invalid Assignment Number", new Dictionary<string, string>() {
                    { "ProductId", id.ToString()},
                    {"userId", userId}
                });
                return response;
            }

            string url = "";
            // Products in review also send the assignment's LastAttempt. For product 12, asset 3,
            // user u1, assignment 5 and last attempt 2, the path is
            // reader/v1/scorms/12/configs?assetId=3&userId=u1&assignmentNumber=5&attempt=2.
            // Outside review, the attempt parameter is left off.
            if (CommonUtils.GetInstance().ProductInReview(product))
            {
                url = string.Format("reader/v1/scorms/{0}/configs?assetId={1}&userId={2}&assignmentNumber={3}&attempt={4}", id, asserId, userId, assignment.AssignmentNumber, assignment.LastAttempt);
            }
            else
            {
                url = string.Format("reader/v1/scorms/{0}/configs?assetId={1}&userId={2}&assignmentNumber={3}", id, asserId, userId, assignment.AssignmentNumber);

            }

            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> GetDownLoadURL(string id, bool offline = true)
        {
            string url;
            // offline defaults to true and adds type=offline; false sends the bare
            // subscriptionContentUrl path.
            if (offline)
            {
                url = "catalog/v1/products/" + id + "/subscriptionContentUrl?type=offline";
            }
            else
            {
                url = "catalog/v1/products/" + id + "/subscriptionContentUrl";
            }
            // Goes through a new public client, so a signed-out user with a public token still
            // sends a token.
            return await HTTPTask(url, GetHttpClientPublic(), TaskType.GET);

        }

        public async Task<Response> SearchAsync(string keyword)
        {
            // The keyword is appended to the query as given.
            string url = "catalog/v2/searchProducts?query=" + keyword;
            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> ScormPatchAsync(string id, string key, string scormdata)
        {

            // This PATCH is built by hand and sent on a new client with no base address or
            // TIME_OUT, so the URI is absolute and the token comes from key.
            Response apiResponse = new Response();
            HttpClient scormclient = new HttpClient();
            var content = new StringContent(scormdata, Encoding.UTF8, "application/json");

            var method = new HttpMethod("PATCH");

            var request = new HttpRequestMessage
            {
                Method = method,

                RequestUri = new Uri(App.BackendUrl + "/catalog/v1/productStatus"),
                Content = content
            };
            // id appears only in the commit-status record below, not in the request itself.
            request.Headers.Add("X-Jwt-Token", key);
            try
            {
                HttpResponseMessage response = new HttpResponseMessage();
                response = await scormclient.SendAsync(request);

                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // After a successful refresh, the resend carries App.tocken instead of key,
                    // because SendAgainWithRenewedToken builds a new request.
                    if (await GetRefreshTocken())
                        response = await SendAgainWithRenewedToken(scormclient, request, scormdata);
                    else
                    {
                        apiResponse.status = "internalError";
                        apiResponse.data = "Some thing went wrong";
                        CommonUtils.GetInstance().LogEvent("Unauthorized", UnauthorizedEventParams());
                        return apiResponse;
                    }
                }

                var json = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode == false)
                {
                    apiResponse.status = "error";
                }
                else
                {
                    apiResponse.status = "data";
                }

                apiResponse.data = GetData(apiResponse.status, json);
            }
            catch (Exception e)
            {
                apiResponse.status = "internalError";
                apiResponse.data = e.Message;
            }

            // Logged under the absolute URI with the full response data. The failed-refresh return
            // above skips both this log and the commit-status record.
            CommonUtils.GetInstance().LogEvent(request.RequestUri.ToString(), new Dictionary<string, string>(){
                { "Status", apiResponse.status},
                {"Response Data", apiResponse.data}

            });


            // Records whether this commit failed: true for error or internalError, false for data.
            // int.Parse runs outside the try, so a non-numeric id throws to the caller after the
            // request has already gone out.
            if (String.Equals(apiResponse.status, "internalError") || String.Equals(apiResponse.status, "error"))
            {
                DBService.GetDB().UpdateLmsCommitAPIStatus(int.Parse(id), true);
            }
            else
            {
                DBService.GetDB().UpdateLmsCommitAPIStatus(int.Parse(id), false);
            }

            return apiResponse;
        }

        public async Task<Response> FetchUserFavourites()
        {
            // The leading slash resolves this path from the host root rather than under any path
            // in BackendUrl, as traced in the constructor.
            string url = "/catalog/v1/favourites";
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> UpdateProductStatus(string id, string key, string scormdata)
        {

            // Same request, 401 handling and logging as ScormPatchAsync, but with no commit-status
            // record afterwards.
            Response apiResponse = new Response();
            HttpClient scormclient = new HttpClient();
            var content = new StringContent(scormdata, Encoding.UTF8, "application/json");

            var method = new HttpMethod("PATCH");

            var request = new HttpRequestMessage
            {
                Method = method,

                RequestUri = new Uri(App.BackendUrl + "/catalog/v1/productStatus"),
                Content = content
            };
            // The first attempt uses key, and a resend after a refresh uses App.tocken.
            request.Headers.Add("X-Jwt-Token", key);
            try
            {
                HttpResponseMessage response = new HttpResponseMessage();
                response = await scormclient.SendAsync(request);

                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    if (await GetRefreshTocken())
                        response = await SendAgainWithRenewedToken(scormclient, request, scormdata);
                    else
                    {
                        apiResponse.status = "internalError";
                        apiResponse.data = "Some thing went wrong";
                        CommonUtils.GetInstance().LogEvent("Unauthorized", UnauthorizedEventParams());
                        return apiResponse;
                    }
                }

                var json = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode == false)
                {
                    apiResponse.status = "error";
                }
                else
                {
                    apiResponse.status = "data";
                }

                apiResponse.data = GetData(apiResponse.status, json);
            }
            catch (Exception e)
            {
                apiResponse.status = "internalError";
                apiResponse.data = e.Message;
            }

            CommonUtils.GetInstance().LogEvent(request.RequestUri.ToString(), new Dictionary<string, string>(){
                { "Status", apiResponse.status},
                {"Response Data", apiResponse.data}

            });

            return apiResponse;
        }

        public async Task<Response> GetDashboardOverview()
        {
            // A single GET through the shared client.
            var url = "catalog/v1/userCourseSummary";
            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> GetAssignmentStatusSummary(string startDate, String endDate, string assignmentStatus)
        {
            // The dates go into the query as given.
            var url = $"catalog/v1/assignmentStatusSummary?startDate={startDate}&endDate={endDate}";
            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> GetAssignmentSummaryProduct(string startDate, string endDate, string assignmentStatus)
        {
            // Asks for one page of _pageSize, that is 500, rows.
            var url = $"catalog/v1/assignmentSummaryByProduct?startDate={startDate}&endDate={endDate}&assignmentStatus={assignmentStatus}&page-size={_pageSize}";
            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> GetAssignmenDetailsProduct(string startDate, string endDate, string assignmentStatus)
        {
            var url = $"catalog/v1/assignmentDetailsByProduct?startDate={startDate}&endDate={endDate}&assignmentStatus={assignmentStatus}&page-size={_pageSize}";
            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> GetAssignmentSummary(string startDate, string endDate, string assignmentStatus, int productid, int sessionid, bool expand)
        {
            var url = $"catalog/v1/assignmentSummaryByUser?startDate={startDate}&endDate={endDate}&assignmentStatus={assignmentStatus}&page-size={_pageSize}";
            // expand sends the same query plus productId and sessionId, so for product 4 and
            // session 9 the URL ends in &productId=4&sessionId=9.
            if (expand)
            {
                url = $"catalog/v1/assignmentSummaryByUser?startDate={startDate}&endDate={endDate}&assignmentStatus={assignmentStatus}&page-size={_pageSize}&productId={productid}&sessionId={sessionid}";
            }
            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> GetAssignmentDetails(string startDate, string endDate, string assignmentStatus, string groupBy)
        {
            // groupBy is forwarded unchanged alongside the date range and status.
            var url = $"catalog/v1/assignmentDetails?startDate={startDate}&endDate={endDate}&groupBy={groupBy}&assignmentStatus={assignmentStatus}&page-size={_pageSize}";
            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> GetLearnerDetails(int userId, string startDate, string endDate, string assignmentStatus)
        {
            // The learner's numeric id is a path segment.
            var url = $"catalog/v1/users/{userId}/assignments?startDate={startDate}&endDate={endDate}&assignmentStatus={assignmentStatus}&page-size={_pageSize}";
            return await HTTPTask(url, TaskType.GET);
        }

        /// <summary>
        /// Builds a new client on each call from the tocken field and App.TenantID as they stand at
        /// call time. The shared client's headers, by contrast, change only through UpdateTocken.
        /// </summary>
        private HttpClient GetHttpClient()
        {
            HttpClient client = new HttpClient();
            client.Timeout = TimeSpan.FromSeconds(TIME_OUT);
            client.BaseAddress = new Uri(App.BackendUrl + "/");
            client.DefaultRequestHeaders.Add("X-Jwt-Token", tocken);
            client.DefaultRequestHeaders.Add("tenantId", App.TenantID);
            return client;
        }

        private HttpClient GetHttpClientPublic()
        {
            HttpClient client = new HttpClient();
            client.Timeout = TimeSpan.FromSeconds(TIME_OUT);
            client.BaseAddress = new Uri(App.BackendUrl + "/");
            // The public token is used only when nobody is signed in and it is non-empty;
            // otherwise tocken is sent, as in GetHttpClient.
            if (!App.isLoggedIn && !string.IsNullOrEmpty(App.PublicTocken))
            {
                client.DefaultRequestHeaders.Add("X-Jwt-Token", App.PublicTocken);
            }
            else
            {
                client.DefaultRequestHeaders.Add("X-Jwt-Token", tocken);
            }
            client.DefaultRequestHeaders.Add("tenantId", App.TenantID);
            return client;
        }

        /// <summary>
        /// Same flow as the other HTTPTask, but for a caller-built client. There is no
        /// isFromAccount flag, so a 401 always triggers a refresh and the response data is always
        /// logged.
        /// </summary>
        public async Task<Response> HTTPTask(string url, HttpClient httpClient, TaskType taskType, StringContent content = null)
        {
            Response httpResponse = new Response();
            try
            {
                HttpResponseMessage response = null;
                switch (taskType)
                {
                    case TaskType.GET:
                        response = await httpClient.GetAsync(url);
                        break;

                    case TaskType.PUT:
                        response = await httpClient.PutAsync(url, content);
                        break;

                    case TaskType.POST:
                        response = await httpClient.PostAsync(url, content);
                        break;

                    case TaskType.DELETE:
                        response = await httpClient.DeleteAsync(url);
                        break;
                }
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    if (await GetRefreshTocken())
                    {
                        // The per-call client still carries the token it was built with, so the
                        // header is replaced with the tocken field before the resend. If the
                        // refresh left tocken unchanged, the same value goes out again.
                        httpClient.DefaultRequestHeaders.Remove("X-Jwt-Token");
                        httpClient.DefaultRequestHeaders.Add("X-Jwt-Token", tocken);
                        response = await (taskType == TaskType.PUT ? httpClient.PutAsync(url, content) : taskType == TaskType.POST ? httpClient.PostAsync(url, content) : taskType == TaskType.DELETE ? httpClient.DeleteAsync(url) : httpClient.GetAsync(url));
                    }
                    else
                    {

                        httpResponse.status = "internalError";
                        httpResponse.data = "Some thing went wrong";
                        CommonUtils.GetInstance().LogEvent("Unauthorized", UnauthorizedEventParams());
                        return httpResponse;
                    }
                }

                var json = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode == false)
                {
                    httpResponse.status = "error";
                }
                else
                {
                    httpResponse.status = "data";
                }

                httpResponse.data = GetData(httpResponse.status, json);
            }
            catch (Exception e)
            {
                httpResponse.status = "internalError";
                httpResponse.data = e.Message;
            }

            // Logged under the URL as passed, with the data shown in full.
            CommonUtils.GetInstance().LogEvent(url, new Dictionary<string, string>(){
                { "Status", httpResponse.status},
                {"Response Data", httpResponse.data}
            });

            return httpResponse;
        }

        public async Task<Response> GetDomainTocketAsync(string domainName)
        {
            // domainName is appended as given, and the request goes through the shared client.
            string url = "account/v1/domainToken?domainName=" + domainName;
            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> GetBannersAsync()
        {
            var url = "catalog/v1/banners";
            // A new per-call client, so the current tocken is used even if the shared client's
            // header holds another value.
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> GetSiteCategoriesAsync(int pageNo = -1, int pageSize = -1)
        {
            string url = "";
            // Paging is left out when either value is -1. (2, 20) sends
            // page-number=2&page-size=20, while (2, -1) sends no paging at all.
            if (pageNo == -1 || pageSize == -1)
            {
                url = "catalog/v1/siteCategories";
            }
            else
            {
                url = string.Format("catalog/v1/siteCategories?page-number={0}&page-size={1}", pageNo, pageSize);
            }

            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> GetSubCategoriesAsync(int categoryId, int pageNo = -1, int pageSize = -1)
        {
            string url = "";
            // Same paging rule as GetSiteCategoriesAsync, with categoryId as a path segment.
            if (pageNo == -1 || pageSize == -1)
            {
                url = string.Format("catalog/v1/categories/{0}/subCategories", categoryId);
            }
            else
            {
                url = string.Format("catalog/v1/categories/{0}/subCategories?page-number={1}&page-size={2}", categoryId, pageNo, pageSize);
            }

            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> GetDynamicTestInstance(string dynamictestinstance)
        {
            var url = "exam/v1/dynamicTestInstance";
            // POST through the public client, so a signed-out user's public token can be used.
            return await HTTPTask(url, GetHttpClientPublic(), TaskType.POST, new StringContent(dynamictestinstance, Encoding.UTF8, "application/json"));
        }

        public async Task<Response> GetResumeExamAsync(long examid)
        {
            var url = $"exam/v1/testInstances/{examid}";
            // examid is a long, formatted into the path.
            return await HTTPTask(url, GetHttpClientPublic(), TaskType.GET);
        }

        public async Task<Response> AssignmentRefresh(int assignmentId)
        {
            var url = $"catalog/v1/assignments/{assignmentId}";
            // Same path as GetAssignmentById, but sent on a public per-call client instead of the
            // shared one.
            return await HTTPTask(url, GetHttpClientPublic(), TaskType.GET);
        }

        public async Task<Response> BulkSubmitTestInstance(int testInstanceId, bool isBulkSubmit, string bulkSubmitAnswers)
        {
            // The bool formats as True or False in the query, so the query holds itemObject=True
            // when isBulkSubmit is true.
            var url = $"exam/v1/testInstances/{testInstanceId}/items?itemObject={isBulkSubmit}";
            return await HTTPTask(url, GetHttpClientPublic(), TaskType.POST, new StringContent(bulkSubmitAnswers, Encoding.UTF8, "application/json"));
        }

        public async Task<Response> GetDashboardSubscriptionProducts(string subscriptionType)
        {
            // The first page of up to 2000 items, with subscriptionType appended as given.
            var url = "catalog/v2/productStatus?subscriptionType=" + subscriptionType + "&page-number=1&page-size=2000";

            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchAllProducts(int pageNo, int pageSize, string updatedTime = null)
        {
            string url = "";
            // With updatedTime set, the query adds updatedTime=value; page 1, size 100 and "1700"
            // give page-number=1&page-size=100&updatedTime=1700.
            if (updatedTime != null)
            {
                url = string.Format("catalog/v1/products?page-number={0}&page-size={1}&updatedTime={2}", pageNo, pageSize, updatedTime);
            }
            else
            {
                url = string.Format("catalog/v1/products?page-number={0}&page-size={1}", pageNo, pageSize);
            }

            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchAllCategories(int pageNo, int pageSize, string updatedTime)
        {
            string url = "";

            if (updatedTime != null)
            {
                // Here updatedTime is a ready-made query fragment placed after &, so the caller
                // passes name=value; "since=5" with page size 50 gives ...&page-size=50&since=5.
                url = string.Format("catalog/v1/categories?page-number={0}&page-size={1}&{2}", pageNo, pageSize, updatedTime);
            }
            else
            {
                url = string.Format("catalog/v1/categories?page-number={0}&page-size={1}", pageNo, pageSize);
            }

            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> GetReaderData(string id, bool review, int attempt, int assignmentId)
        {
            string url;
            // There are three URL shapes. Review sends attempt and assignmentId, a known
            // assignment (not -1) sends assignmentId alone, and otherwise the bare launcher path
            // is used. The B2C flag joins with & after an existing query and with ? on the bare
            // path, so product 7 in B2C with no assignment gives
            // catalog/v2/products/7/launcher?isUserSubscribed=true.
            if (review)
            {
                url = string.Format("catalog/v2/products/{0}/launcher?attempt={1}&assignmentId={2}", id, attempt, assignmentId);

                url += CommonUtils.GetInstance().IsB2C() ? "&isUserSubscribed=true" : "";
            }
            else if (assignmentId != -1)
            {

                url = string.Format("catalog/v2/products/{0}/launcher?assignmentId={1}", id, assignmentId);
                url += CommonUtils.GetInstance().IsB2C() ? "&isUserSubscribed=true" : "";
            }
            else
            {
                url = "catalog/v2/products/" + id + "/launcher";
                url += CommonUtils.GetInstance().IsB2C() ? "?isUserSubscribed=true" : "";
            }
            return await HTTPTask(url, GetHttpClientPublic(), TaskType.GET);
        }

        public void LogEvent(string eventName, Dictionary<string, string> dataDictionary)
        {
            // Forwards to App.Logger only when logging is enabled and a logger exists; otherwise
            // the event is dropped.
            if (App.LoggerEnabled && App.Logger != null)
            {
                App.Logger.Log(eventName, dataDictionary);
            }
        }

        public async Task<Response> FetchInstitutionCreatedProducts(int pageNo, int pageSize, string updatedTime)
        {
            // Same endpoint as FetchTenantContentProducts but with contentType
            // INSTITUTION_CONTENT; a null updatedTime formats as empty text.
            string url = string.Format("/catalog/v1/institutionSubscriptions?contentType=INSTITUTION_CONTENT&page-number={0}&page-size={1}&updatedTime={2}", pageNo, pageSize, updatedTime);
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchTrainingPlans(int pageNo, int pageSize, string updatedTime = null)
        {
            string url = null;

            if (updatedTime == null)
            {
                url = string.Format("/catalog/v1/trainingPlans?page-number={0}&page-size={1}", pageNo, pageSize);
            }
            else
            {
                // The timestamp goes out as updatedTimeEpoch here, not updatedTime.
                url = string.Format("/catalog/v1/trainingPlans?page-number={0}&page-size={1}&updatedTimeEpoch={2}", pageNo, pageSize, updatedTime);
            }

            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchProductsCollection(int pageNo, int pageSize, string updatedTime = null)
        {
            string url = null;
			// In B2C mode, contentType=B2C is appended after the rest of the query in both
			// branches.
			string contentType = CommonUtils.GetInstance().IsB2C() ? "&contentType=B2C" : "";

            if (updatedTime == null)
            {
                url = string.Format("/catalog/v1/trainingProgramProducts?page-number={0}&page-size={1}", pageNo, pageSize)+ contentType;
            }
            else
            {
                url = string.Format("/catalog/v1/trainingProgramProducts?page-number={0}&page-size={1}&updatedTime={2}", pageNo, pageSize, updatedTime) + contentType;
            }
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchEnrolments(int pageNo, int pageSize, string updatedTime = null)
        {
            // updatedTime is always in the query; null formats as empty text, giving updatedTime=
            // with no value.
            string url = string.Format("/catalog/v1/sessionEnrollments?page-number={0}&page-size={1}&assignmentData=true&updatedTime={2}", pageNo, pageSize, updatedTime);

            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchTrainingPlanProducts(int pageNo, int pageSize, string updatedTime = null)
        {
            string url = null;

            if (updatedTime == null)
            {
                // Both branches build the same path, and only the updatedTime parameter differs.
                url = string.Format("/catalog/v1/traningPlanProducts?page-number={0}&page-size={1}", pageNo, pageSize);
            }
            else
            {
                url = string.Format("/catalog/v1/traningPlanProducts?page-number={0}&page-size={1}&updatedTime={2}", pageNo, pageSize, updatedTime);
            }
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchTenantContentProducts(int pageNo, int pageSize, string updatedTime)
        {
            // contentType TENANT_CONTENT; otherwise the request matches
            // FetchInstitutionCreatedProducts.
            string url = string.Format("/catalog/v1/institutionSubscriptions?contentType=TENANT_CONTENT&page-number={0}&page-size={1}&updatedTime={2}", pageNo, pageSize, updatedTime);
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchUserAssignments(int pageNo, int pageSize, string updatedTime)
        {
            // updatedTime is a raw query fragment, as in FetchAllCategories; a null value formats
            // as empty text and leaves && in the query.
            string url = string.Format("/catalog/v1/userAssignments?page-number={0}&page-size={1}&{2}&instructorData=true&ClearCache=true&type=USER_ASSIGNMENT", pageNo, pageSize, updatedTime);
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchDynamicProductStatus(int productId, string startDate, string endDate)
        {
            // productIds takes the one id passed, along with the date range as given.
            string url = string.Format("catalog/v1/dynamicProductStatus?productIds={0}&startDate={1}&endDate={2}", productId, startDate, endDate);
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchInstitutionLogoAsync(string institutionId)
        {
            string url = "account/v1/institutions/" + institutionId;
            // institutionId becomes a path segment on a per-call client.
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchActualMaxCreditsAsync()
        {
            string url = "catalog/v1/userAssignmentStatusSummary?assignmentType=USER_ASSIGNMENT";
            // assignmentType is fixed to USER_ASSIGNMENT.
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchTrainingPlanStatus(int trainingPlanId, int assignmentid)
        {
            string url = string.Format("catalog/v1/trainingPlans/{0}/assignmentStatus?assignmentId={1}", trainingPlanId, assignmentid);
            // The plan id is formatted into the path and the assignment id into the query.
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchCreditDetailsAsync()
        {
            string url = "catalog/v1/userAssignmentCredits";
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchLaderboardDetailsAsync()
        {
            string url = "catalog/v1/leaderboards";
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchCertificate(int certificateId)
        {
            // B2C adds updatedTemplate=true as the only query parameter.
            string url = string.Format("catalog/v1/certificates/{0}", certificateId) + (CommonUtils.GetInstance().IsB2C() ? "?updatedTemplate=true" : "");
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        /// <summary>
        /// A sent request can't be sent again, so after a 401 and a renewed token the PATCH is sent
        /// as a new request that carries the new token.
        /// </summary>
        private static Task<HttpResponseMessage> SendAgainWithRenewedToken(HttpClient client, HttpRequestMessage sent, string body)
        {
            // Only the method and URI carry over. The content is rebuilt from the same body
            // string, and no other header of the sent request is copied.
            var request = new HttpRequestMessage { Method = sent.Method, RequestUri = sent.RequestUri, Content = new StringContent(body, Encoding.UTF8, "application/json") };
            // The new token is read from App.tocken, not from the key the caller first sent.
            request.Headers.Add("X-Jwt-Token", App.tocken);
            return client.SendAsync(request);
        }

        private Dictionary<string, string> UnauthorizedEventParams()
        {
            // Identifies the signed-in user in the Unauthorized event that is logged when a
            // refresh fails.
            return new Dictionary<string, string>() { { "UserId", App.UserId }, { "UserName", App.UserName } };
        }

        public async Task<Response> PostUserDeviceInstance(string deviceInstanceData)
        {
            var url = "notification/v1/userDeviceInstances";
            // POST with the caller's JSON on a per-call client.
            return await HTTPTask(url, GetHttpClient(), TaskType.POST, new StringContent(deviceInstanceData, Encoding.UTF8, "application/json"));
        }

        public async Task<Response> DeleteUserDeviceInstance(string instanceId)
        {
            var url = "notification/v1/userDeviceInstances/" + instanceId;
            // DELETE with the instance id as a path segment.
            return await HTTPTask(url, GetHttpClient(), TaskType.DELETE);
        }

        public async Task<Response> FetchAppVersionDetails(string platform)
        {
            // platform is appended to the query as given.
            string url = "catalog/v1/appVersions?platform=" + platform;
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchLibraryAssignments(int pageNo, int pageSize, string updatedTime)
        {
            // updatedTime is a raw query fragment, as in FetchAllCategories.
            string url = string.Format("/catalog/v1/subscriptionProductStatus?page-number={0}&page-size={1}&{2}&ClearCache=true", pageNo, pageSize, updatedTime);
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchB2CLibraryAssignments(int pageNo, int pageSize, string updatedTime)
        {
            // Same endpoint as FetchUserAssignments, with type USER_SUBSCRIPTION and no
            // instructorData.
            string url = string.Format("/catalog/v1/userAssignments?page-number={0}&page-size={1}&{2}&ClearCache=true&type=USER_SUBSCRIPTION", pageNo, pageSize, updatedTime);
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchB2CLibraryProducts(int pageNo, int pageSize, string updatedTime)
        {
            // The search expression is already percent-encoded, with %20 for spaces. It selects
            // subscribed or user-library items that are active, across the whole catalog, newest
            // first.
            string url = string.Format("catalog/v1/advancedSearch?page-number={0}&page-size={1}&q=(isSubscribed==true%20or%20isUserLibrary==true)%20and%20(isActive==true)&entireCatalog=true&order-by=createdTime,desc", pageNo, pageSize);
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchB2CAllProducts(int pageNo, int pageSize, string updatedTime)
        {
            // Only the isPublished==true filter and paging are sent.
            string url = string.Format("catalog/v1/advancedSearch?page-number={0}&page-size={1}&q=(isPublished==true)", pageNo, pageSize);
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> GetTempUser(string uuid)
        {
            // App.FreeCourseDomain and the uuid are appended as given, and the request goes on the
            // shared client.
            string url = "account/v1/guestToken?domainName=" + App.FreeCourseDomain + "&code=" + uuid;
            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> SearchTenants(string username, string reqType)
        {
            // username and reqType are appended to the query as given.
            string url = "account/v1/searchTenants?username=" + username + "&requestType=" + reqType;
            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> SearchTenants(string username, string reqType, string PlatformID)
        {
            // Adds platformId to the same query as the two-argument overload.
            string url = "account/v1/searchTenants?username=" + username + "&requestType=" + reqType + "&platformId=" + PlatformID;
            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> GetAssignmentById(int id)
        {
            // Shared client; AssignmentRefresh reads the same path through a public per-call
            // client.
            string url = string.Format("catalog/v1/assignments/{0}", id);
            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> FetchFeedbackQuestion(int feedbackId)
        {
            // feedbackId is a path segment.
            string url = string.Format("catalog/v1/surveys/{0}/questions", feedbackId);
            return await HTTPTask(url, TaskType.GET);
        }

        public async Task<Response> EnrollAction(string requestBody)
        {
            // A hand-built PATCH like ScormPatchAsync, but the token comes from App.tocken, the
            // URI is the enrollments endpoint, and the outcome is not logged.
            Response apiResponse = new Response();
            HttpClient scormclient = new HttpClient();
            var content = new StringContent(requestBody, Encoding.UTF8, "application/json");

            var method = new HttpMethod("PATCH");

            var request = new HttpRequestMessage
            {
                Method = method,
                RequestUri = new Uri(App.BackendUrl + "/catalog/v1/enrollments"),
                Content = content
            };
            request.Headers.Add("X-Jwt-Token", App.tocken);

            try
            {
                HttpResponseMessage response = new HttpResponseMessage();
                response = await scormclient.SendAsync(request);
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // On a 401, one refresh runs, and the resend rebuilds the request from
                    // requestBody with the renewed App.tocken.
                    if (await GetRefreshTocken())
                        response = await SendAgainWithRenewedToken(scormclient, request, requestBody);
                    else
                    {
                        apiResponse.status = "internalError";
                        apiResponse.data = "Something went wrong";
                        CommonUtils.GetInstance().LogEvent("Unauthorized", UnauthorizedEventParams());
                        return apiResponse;
                    }
                }

                var json = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode == false)
                {
                    apiResponse.status = "error";
                }
                else
                {
                    apiResponse.status = "data";
                }
                apiResponse.data = GetData(apiResponse.status, json);
            }
            catch (Exception e)
            {
                apiResponse.status = "internalError";
                apiResponse.data = e.Message;
            }
            return apiResponse;
        }

        public async Task<Response> SubmitFeedbackResponse(FeedbackAssignment feedbackAssignment, ZalnoFen.Model.Feedback.FeedbackResponse FeedbackResponse)
        {
            // The FeedbackResponse is wrapped as the answers member of the payload before
            // serializing.
            var requestJSONObject = new ZalnoFen.Model.Feedback.AnswersPayload()
            {
                answers = FeedbackResponse
            };
            // Serialized once; the same string feeds the first request and, after a 401 and a
            // refresh, the rebuilt one.
            var requestBody = JsonConvert.SerializeObject(requestJSONObject);

            Response apiResponse = new Response();
            HttpClient scormclient = new HttpClient();
            var content = new StringContent(requestBody, Encoding.UTF8, "application/json");

            var method = new HttpMethod("PATCH");

            // The survey id comes from feedbackAssignment.Feedback.Id. A null Feedback throws
            // here, before the try.
            var request = new HttpRequestMessage
            {
                Method = method,
                RequestUri = new Uri(App.BackendUrl + string.Format("/catalog/v1/surveys/{0}/answers", feedbackAssignment.Feedback.Id)),
                Content = content
            };
            request.Headers.Add("X-Jwt-Token", App.tocken);

            try
            {
                HttpResponseMessage response = new HttpResponseMessage();
                response = await scormclient.SendAsync(request);
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    if (await GetRefreshTocken())
                        response = await SendAgainWithRenewedToken(scormclient, request, requestBody);
                    else
                    {
                        apiResponse.status = "internalError";
                        apiResponse.data = "Some thing went wrong";
                        CommonUtils.GetInstance().LogEvent("Unauthorized", UnauthorizedEventParams());
                        return apiResponse;
                    }
                }

                var json = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode == false)
                {
                    apiResponse.status = "error";
                }
                else
                {
                    apiResponse.status = "data";
                }

                apiResponse.data = GetData(apiResponse.status, json);
            }
            catch (Exception e)
            {
                apiResponse.status = "internalError";
                apiResponse.data = e.Message;
            }

            return apiResponse;
        }

        public async Task<Response> FetchSurveysAssignments(int pageNo, int pageSize, string updatedTime)
        {
            // type SURVEY_ASSIGNMENT; updatedTime is a raw query fragment.
            string url = string.Format("/catalog/v1/userAssignments?page-number={0}&page-size={1}&{2}&ClearCache=true&type=SURVEY_ASSIGNMENT", pageNo, pageSize, updatedTime);
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }

        public async Task<Response> FetchEnrolledAssignments(int pageNo, int pageSize, string updatedTime)
        {
            // type ENROLLMENT_ASSIGNMENT with instructorData; updatedTime is a raw query fragment.
            string url = string.Format("/catalog/v1/userAssignments?page-number={0}&page-size={1}&{2}&ClearCache=true&instructorData=true&type=ENROLLMENT_ASSIGNMENT", pageNo, pageSize, updatedTime);
            return await HTTPTask(url, GetHttpClient(), TaskType.GET);
        }
    }
}
