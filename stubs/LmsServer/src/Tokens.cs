// A stand-in for the LMS backend: issues and checks the JWTs that the app sends in X-Jwt-Token.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace LmsServer
{
    /// <summary>
    /// HS256 tokens (header.payload.signature, base64url). A token is accepted while it is unexpired and
    /// still in the live set; ExpireAll empties the set, so the next call gets 401 and the app refreshes.
    /// </summary>
    public class Tokens
    {
        private readonly byte[] _key = RandomNumberGenerator.GetBytes(32);
        private readonly HashSet<string> _live = new HashSet<string>();

        public TimeSpan Lifetime { get; set; } = TimeSpan.FromHours(1);

        public string Issue(JsonObject claims)
        {
            var now = DateTimeOffset.UtcNow;
            string id = Guid.NewGuid().ToString("N");
            claims["jti"] = id;
            claims["iat"] = now.ToUnixTimeSeconds();
            claims["exp"] = now.Add(Lifetime).ToUnixTimeSeconds();
            string head = Encode(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"));
            string body = Encode(Encoding.UTF8.GetBytes(claims.ToJsonString()));
            lock (_live)
            {
                _live.Add(id);
            }
            return head + "." + body + "." + Sign(head + "." + body);
        }

        /// <summary>
        /// The claims of a well-signed token; with <paramref name="live"/> also unexpired and not
        /// expired by ExpireAll. Null otherwise.
        /// </summary>
        public JsonObject Read(string token, bool live = true)
        {
            if (string.IsNullOrEmpty(token))
            {
                return null;
            }
            string[] parts = token.Split('.');
            if (parts.Length != 3 || !CryptographicOperations.FixedTimeEquals(Encoding.ASCII.GetBytes(Sign(parts[0] + "." + parts[1])), Encoding.ASCII.GetBytes(parts[2])))
            {
                return null;
            }
            JsonObject claims;
            try
            {
                claims = JsonNode.Parse(Decode(parts[1])) as JsonObject;
            }
            catch (Exception)
            {
                return null;
            }
            if (claims != null && live)
            {
                lock (_live)
                {
                    if (!_live.Contains(Wire.S(claims, "jti")) || (long)claims["exp"] < DateTimeOffset.UtcNow.ToUnixTimeSeconds())
                    {
                        return null;
                    }
                }
            }
            return claims;
        }

        public void ExpireAll()
        {
            lock (_live)
            {
                _live.Clear();
            }
        }

        private string Sign(string text)
        {
            using (var hmac = new HMACSHA256(_key))
            {
                return Encode(hmac.ComputeHash(Encoding.ASCII.GetBytes(text)));
            }
        }

        private static string Encode(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        private static string Decode(string text)
        {
            string padded = text.Replace('-', '+').Replace('_', '/');
            padded += new string('=', (4 - padded.Length % 4) % 4);
            return Encoding.UTF8.GetString(Convert.FromBase64String(padded));
        }
    }
}
