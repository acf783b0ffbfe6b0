// A stand-in for the LMS backend: the account/v1 calls (login, refresh, tenants, OTP, profile, links).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace LmsServer
{
    /// <summary>
    /// Sign-in and account calls. The app's request classes arrive with their C# property names
    /// (UserName, TenantId…), so bodies are read without regard to letter case.
    /// </summary>
    public static class AuthEndpoints
    {
        public static void Map(WebApplication app, ServerState state)
        {
            app.MapPost("/account/v1/login", async (HttpContext context) =>
            {
                var body = await Wire.Body(context.Request);
                string login = Wire.Text(body, "userName");
                string password = Wire.Text(body, "password");
                string tenantId = Wire.Text(body, "tenantId");
                if (string.IsNullOrEmpty(login) || string.IsNullOrEmpty(password))
                {
                    return Wire.Error(400, "INVALID_REQUEST", "Please enter your username and password.");
                }
                lock (state.Sync)
                {
                    var users = state.UsersByLogin(login).Where(u => tenantId == null || Wire.S(u, "tenantId") == tenantId).ToList();
                    if (users.Count == 0)
                    {
                        return Wire.Error(404, "NOT_FOUND", "The username " + login + " is not registered.");
                    }
                    if (users.Count > 1)
                    {
                        return Wire.Error(400, "TENANT_REQUIRED", "The username " + login + " belongs to several organisations; choose one.");
                    }
                    if (Wire.S(users[0], "password") != password)
                    {
                        return Wire.Error(401, "INVALID_CREDENTIALS", "Invalid username or password.", "The password you entered is incorrect.");
                    }
                    state.Log("login " + Wire.S(users[0], "id") + " in " + Wire.S(users[0], "tenantId"));
                    return Wire.Data(state.LoginResponse(users[0]));
                }
            });

            app.MapPost("/account/v1/tokenRefresh", async (HttpContext context) =>
            {
                var body = await Wire.Body(context.Request);
                string refresh = Wire.Text(body, "refreshToken");
                var expired = state.Tokens.Read(Wire.Text(body, "expiredToken"), false);
                lock (state.Sync)
                {
                    string userId;
                    if (refresh == null || !state.RefreshTokens.TryGetValue(refresh, out userId) || expired == null || Wire.S(expired, "userId") != userId)
                    {
                        return Wire.Error(401, "INVALID_REFRESH_TOKEN", "The session has ended. Please sign in again.");
                    }
                    // A refresh token stays good until it is revoked, so the parallel calls that each met 401 all renew.
                    state.Log("token refreshed for user " + userId);
                    return Wire.Data(state.LoginResponse(state.User(userId)));
                }
            });

            app.MapGet("/account/v1/launchToken/{nonce}", (string nonce) =>
            {
                lock (state.Sync)
                {
                    string userId;
                    if (!state.LaunchNonces.TryGetValue(nonce, out userId))
                    {
                        return Wire.Error(404, "NOT_FOUND", "The launch link has expired.");
                    }
                    state.LaunchNonces.Remove(nonce);
                    return Wire.Data(state.LoginResponse(state.User(userId)));
                }
            });

            app.MapPost("/account/v1/token", async (HttpContext context) =>
            {
                var body = await Wire.Body(context.Request);
                string tenantId = Wire.Text(body, "ID", "id");
                string secret = Wire.Text(body, "SECRET", "secret");
                lock (state.Sync)
                {
                    var tenant = state.Tenant(tenantId);
                    if (tenant == null || secret == null || Wire.S(tenant, "secret") != secret)
                    {
                        return Wire.Error(401, "INVALID_CLIENT", "The organisation id or secret is not valid.");
                    }
                    return Wire.Data(new JsonObject { ["token"] = state.TenantToken(tenantId), ["tenantId"] = tenantId });
                }
            });

            app.MapGet("/account/v1/domainToken", (string domainName) =>
            {
                lock (state.Sync)
                {
                    var tenant = state.Tenants.FirstOrDefault(t => string.Equals(Wire.S(t, "domain"), domainName, StringComparison.OrdinalIgnoreCase));
                    if (tenant == null)
                    {
                        return Wire.Error(404, "NOT_FOUND", "No organisation uses the domain " + domainName + ".");
                    }
                    string tenantId = Wire.S(tenant, "tenantId");
                    return Wire.Data(new JsonObject { ["token"] = state.TenantToken(tenantId), ["tenantId"] = tenantId, ["tenantName"] = Wire.S(tenant, "tenantName"), ["domainName"] = domainName });
                }
            });

            app.MapGet("/account/v1/guestToken", (string domainName, string code) =>
            {
                lock (state.Sync)
                {
                    var tenant = state.Tenants.FirstOrDefault(t => string.Equals(Wire.S(t, "domain"), domainName, StringComparison.OrdinalIgnoreCase));
                    if (tenant == null || string.IsNullOrEmpty(code))
                    {
                        return Wire.Error(404, "NOT_FOUND", "No organisation uses the domain " + domainName + ".");
                    }
                    string tenantId = Wire.S(tenant, "tenantId");
                    return Wire.Data(new JsonObject { ["token"] = state.TenantToken(tenantId, code), ["tenantId"] = tenantId });
                }
            });

            app.MapGet("/account/v1/searchTenants", (string username, string requestType) =>
            {
                lock (state.Sync)
                {
                    var users = state.UsersByLogin(username);
                    if (requestType == "userVerify")
                    {
                        users = users.Where(u => !Wire.B(u, "phoneVerified")).ToList();
                    }
                    var tenants = users.Select(u =>
                    {
                        var tenant = state.Tenant(Wire.S(u, "tenantId"));
                        return (JsonNode)new JsonObject
                        {
                            ["id"] = Wire.S(u, "id"),
                            ["tenantId"] = Wire.S(u, "tenantId"),
                            ["tenantName"] = Wire.S(tenant, "tenantName"),
                            ["tenantCompany"] = Wire.S(tenant, "tenantCompany"),
                            ["platformId"] = Wire.S(tenant, "platformId"),
                            ["email"] = Wire.S(u, "email"),
                            ["employeeCode"] = Wire.S(u, "employeeCode"),
                            ["phone"] = Wire.S(u, "phone"),
                            ["institutions"] = Wire.List(state.Institutions.Where(i => Wire.S(i, "institutionId") == Wire.S(u, "institutionId"))
                                .Select(i => new JsonObject { ["userId"] = Wire.S(u, "id"), ["institutionId"] = Wire.S(i, "institutionId"), ["institutionName"] = Wire.S(i, "institutionName") }))
                        };
                    });
                    return Wire.Data(new JsonObject { ["tenants"] = new JsonArray(tenants.ToArray()) });
                }
            });

            app.MapPost("/account/v1/userVerify", async (HttpContext context) =>
            {
                var body = await Wire.Body(context.Request);
                bool forgotPassword = context.Request.Query["forgotPassword"] == "true";
                string phone = Wire.Text(body, "phoneNumber");
                string tenantId = Wire.Text(body, "tenantId") ?? state.Caller(context)?.TenantId;
                lock (state.Sync)
                {
                    var user = state.UsersByLogin(phone).FirstOrDefault(u => Wire.S(u, "tenantId") == tenantId);
                    if (user == null)
                    {
                        return Wire.Error(404, "NOT_FOUND", "No user has the number " + phone + ".");
                    }
                    if (!forgotPassword && Wire.B(user, "phoneVerified"))
                    {
                        return Wire.Error(409, "ALREADY_VERIFIED", "The number " + phone + " is already verified.");
                    }
                    return Wire.Data(OtpAnswer(user));
                }
            });

            app.MapPost("/account/v1/otp", async (HttpContext context) =>
            {
                var body = await Wire.Body(context.Request);
                lock (state.Sync)
                {
                    var user = state.User(ServerState.UserIdOf(Wire.Text(body, "userId")));
                    if (user == null)
                    {
                        return Wire.Error(404, "NOT_FOUND", "The user is not registered.");
                    }
                    state.IssueOtp(Wire.S(user, "id"));
                    return Wire.Data(OtpAnswer(user));
                }
            });

            app.MapPost("/account/v1/otpVerify", async (HttpContext context) =>
            {
                var body = await Wire.Body(context.Request);
                string userId = Wire.Text(body, "userId");
                string otp = Wire.Text(body, "otp");
                lock (state.Sync)
                {
                    string issued;
                    bool valid = userId != null && state.Otps.TryGetValue(userId, out issued) && issued == otp;
                    if (valid)
                    {
                        // The code went to the user's phone, so a right code confirms the number.
                        state.User(userId)["phoneVerified"] = true;
                    }
                    state.Log("OTP check for user " + userId + ": " + (valid ? "valid" : "invalid"));
                    return Wire.Data(new JsonObject { ["userId"] = userId, ["isValid"] = valid ? "true" : "false" });
                }
            });

            app.MapPost("/account/v1/users/{userId}/passwordByOtp", async (HttpContext context, string userId) =>
            {
                var body = await Wire.Body(context.Request);
                string otp = Wire.Text(body, "otp");
                string password = Wire.Text(body, "password", "newPassword");
                lock (state.Sync)
                {
                    var user = state.User(userId);
                    string issued;
                    if (user == null || otp == null || !state.Otps.TryGetValue(userId, out issued) || issued != otp)
                    {
                        return Wire.Error(400, "INVALID_OTP", "The OTP is incorrect or has expired.");
                    }
                    if (string.IsNullOrEmpty(password))
                    {
                        return Wire.Error(400, "INVALID_PASSWORD", "Enter a new password.");
                    }
                    state.Otps.Remove(userId);
                    user["password"] = password;
                    user["temporaryLogin"] = false;
                    state.Log("password reset by OTP for user " + userId);
                    return Wire.Data(new JsonObject { ["user"] = state.UserData(user) });
                }
            });

            app.MapPut("/account/v1/passwords", async (HttpContext context) =>
            {
                var body = await Wire.Body(context.Request);
                lock (state.Sync)
                {
                    var caller = state.Caller(context);
                    if (caller?.User == null)
                    {
                        return Wire.Unauthorized();
                    }
                    string old = Wire.Text(body, "oldPassword", "currentPassword");
                    string password = Wire.Text(body, "newPassword", "password");
                    if (old != null && old != Wire.S(caller.User, "password"))
                    {
                        return Wire.Error(400, "INVALID_PASSWORD", "The current password is incorrect.");
                    }
                    if (string.IsNullOrEmpty(password))
                    {
                        return Wire.Error(400, "INVALID_PASSWORD", "Enter a new password.");
                    }
                    caller.User["password"] = password;
                    caller.User["temporaryLogin"] = false;
                    return Wire.Data(new JsonObject { ["user"] = state.UserData(caller.User) });
                }
            });

            app.MapPut("/account/v1/users/{userId}", async (HttpContext context, string userId) =>
            {
                var body = await Wire.Body(context.Request);
                lock (state.Sync)
                {
                    var caller = state.Caller(context);
                    if (caller == null)
                    {
                        return Wire.Unauthorized();
                    }
                    if (caller.UserId != userId)
                    {
                        return Wire.Error(403, "FORBIDDEN", "You can only change your own profile.");
                    }
                    string firstName = Wire.Text(body, "firstName");
                    if (string.IsNullOrWhiteSpace(firstName))
                    {
                        return Wire.Error(400, "INVALID_NAME", "Enter a first name.");
                    }
                    caller.User["firstName"] = firstName;
                    caller.User["lastName"] = Wire.Text(body, "lastName") ?? Wire.S(caller.User, "lastName");
                    caller.User["email"] = Wire.Text(body, "email") ?? Wire.S(caller.User, "email");
                    return Wire.Data(new JsonObject { ["user"] = state.UserData(caller.User) });
                }
            });

            app.MapGet("/account/v1/institutions/{institutionId}", (HttpContext context, string institutionId) =>
            {
                lock (state.Sync)
                {
                    if (state.Caller(context) == null)
                    {
                        return Wire.Unauthorized();
                    }
                    var institution = state.Institutions.FirstOrDefault(i => Wire.S(i, "institutionId") == institutionId);
                    if (institution == null)
                    {
                        return Wire.Error(404, "NOT_FOUND", "No such institution.");
                    }
                    return Wire.Data(new JsonObject
                    {
                        ["institution"] = new JsonObject
                        {
                            ["id"] = institutionId,
                            ["name"] = Wire.S(institution, "institutionName"),
                            ["tenantId"] = Wire.S(institution, "tenantId"),
                            ["settings"] = new JsonObject { ["logoPath"] = Wire.S(institution, "logoPath"), ["ssoEnabled"] = false }
                        }
                    });
                }
            });

            app.MapPost("/account/v1/users/{userId}/linkedUsers/{linkedUserId}", async (HttpContext context, string userId, string linkedUserId) =>
            {
                var body = await Wire.Body(context.Request);
                var linked = state.Tokens.Read(Wire.Text(body, "linkWithUserToken"));
                lock (state.Sync)
                {
                    var caller = state.Caller(context);
                    if (caller == null)
                    {
                        return Wire.Unauthorized();
                    }
                    if (caller.UserId != userId || linked == null || Wire.S(linked, "userId") != linkedUserId)
                    {
                        return Wire.Error(400, "INVALID_LINK", "The account to link could not be verified.");
                    }
                    Link(state, userId, linkedUserId, true);
                    Link(state, linkedUserId, userId, true);
                    state.Log("linked users " + userId + " and " + linkedUserId);
                    return Wire.Data(new JsonObject { ["linkedUser"] = state.UserData(state.User(linkedUserId)) });
                }
            });

            app.MapPost("/account/v1/users/{userId}/unLinkUser", (HttpContext context, string userId) =>
            {
                lock (state.Sync)
                {
                    var caller = state.Caller(context);
                    if (caller == null)
                    {
                        return Wire.Unauthorized();
                    }
                    HashSet<string> links;
                    if (!state.Links.TryGetValue(userId, out links) || !links.Contains(caller.UserId))
                    {
                        return Wire.Error(400, "NOT_LINKED", "These accounts are not linked.");
                    }
                    Link(state, userId, caller.UserId, false);
                    Link(state, caller.UserId, userId, false);
                    state.Log("unlinked users " + userId + " and " + caller.UserId);
                    return Wire.Data(new JsonObject { ["userId"] = userId, ["unlinkedUserId"] = caller.UserId });
                }
            });

            app.MapPost("/notification/v1/userDeviceInstances", async (HttpContext context) =>
            {
                var body = await Wire.Body(context.Request);
                lock (state.Sync)
                {
                    var caller = state.Caller(context);
                    if (caller == null)
                    {
                        return Wire.Unauthorized();
                    }
                    string instanceId = Wire.Text(body, "instanceId");
                    if (string.IsNullOrEmpty(instanceId))
                    {
                        return Wire.Error(400, "INVALID_INSTANCE", "The device instance id is missing.");
                    }
                    var instance = (Wire.Find(body, "userDeviceInstance") ?? body).DeepClone().AsObject();
                    instance["userId"] = caller.UserId;
                    state.DeviceInstances[instanceId] = instance;
                    state.Log("messaging token " + instanceId + " registered for user " + caller.UserId);
                    return Wire.Data(new JsonObject { ["userDeviceInstance"] = instance.DeepClone() });
                }
            });

            app.MapDelete("/notification/v1/userDeviceInstances/{instanceId}", (HttpContext context, string instanceId) =>
            {
                lock (state.Sync)
                {
                    if (state.Caller(context) == null)
                    {
                        return Wire.Unauthorized();
                    }
                    return state.DeviceInstances.Remove(instanceId)
                        ? Wire.Data(new JsonObject { ["instanceId"] = instanceId })
                        : Wire.Error(404, "NOT_FOUND", "No such device instance.");
                }
            });
        }

        private static JsonObject OtpAnswer(JsonObject user)
        {
            return new JsonObject
            {
                ["userId"] = ServerState.EncodedUserId(Wire.S(user, "id")),
                ["fullName"] = Wire.S(user, "firstName") + " " + Wire.S(user, "lastName"),
                ["senderId"] = "LMSOTP",
                ["phone"] = Wire.S(user, "phone")
            };
        }

        private static void Link(ServerState state, string from, string to, bool add)
        {
            HashSet<string> links;
            if (!state.Links.TryGetValue(from, out links))
            {
                links = state.Links[from] = new HashSet<string>();
            }
            if (add)
            {
                links.Add(to);
            }
            else
            {
                links.Remove(to);
            }
        }
    }
}
