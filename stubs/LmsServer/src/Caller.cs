// A stand-in for the LMS backend: who made a request, read from its token.
using System.Text.Json.Nodes;

namespace LmsServer
{
    /// <summary>
    /// The holder of a live token: a signed-in user, or a tenant or guest token with no user record.
    /// </summary>
    public class Caller
    {
        public Caller(JsonObject claims, JsonObject user)
        {
            Claims = claims;
            User = user;
            TenantId = Wire.S(claims, "iss");
            UserId = Wire.S(claims, "userId");
        }

        public JsonObject Claims { get; }

        /// <summary>The user record, or null for tenant and guest tokens.</summary>
        public JsonObject User { get; }

        public string TenantId { get; }

        public string UserId { get; }
    }
}
