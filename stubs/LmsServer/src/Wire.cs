// A stand-in for the LMS backend: the envelope, paging and JSON helpers every endpoint uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace LmsServer
{
    /// <summary>
    /// Answers are <c>{"data": …}</c> or <c>{"error": {"code", "message", "detail"}}</c>, as CloudService unwraps them.
    /// </summary>
    public static class Wire
    {
        private static readonly JsonSerializerOptions Output = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public static IResult Data(JsonNode data)
        {
            var envelope = new JsonObject { ["data"] = data?.DeepClone() };
            return Results.Text(envelope.ToJsonString(Output), "application/json", null, 200);
        }

        public static IResult Error(int status, string code, string message, string detail = null)
        {
            var error = new JsonObject
            {
                ["code"] = code,
                ["message"] = message,
                ["detail"] = new JsonArray(new JsonObject { ["message"] = detail ?? message })
            };
            var envelope = new JsonObject { ["error"] = error };
            return Results.Text(envelope.ToJsonString(Output), "application/json", null, status);
        }

        public static IResult Unauthorized()
        {
            return Error(401, "UNAUTHORIZED", "The token is expired or unknown.");
        }

        public static async Task<JsonNode> Body(HttpRequest request)
        {
            using (var reader = new StreamReader(request.Body))
            {
                string text = await reader.ReadToEndAsync();
                if (string.IsNullOrWhiteSpace(text))
                {
                    return null;
                }
                try
                {
                    return JsonNode.Parse(text);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The first property of that name, in any letter case, at any depth. The app's request classes
        /// serialise with their C# names, so "UserName" and "userName" both arrive.
        /// </summary>
        public static JsonNode Find(JsonNode node, string name)
        {
            if (node is JsonObject obj)
            {
                foreach (var pair in obj)
                {
                    if (string.Equals(pair.Key, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return pair.Value;
                    }
                }
                foreach (var pair in obj)
                {
                    var found = Find(pair.Value, name);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            else if (node is JsonArray array)
            {
                foreach (var item in array)
                {
                    var found = Find(item, name);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        public static string Text(JsonNode node, params string[] names)
        {
            foreach (string name in names)
            {
                var value = Find(node, name);
                if (value is JsonValue)
                {
                    string text = value.ToString();
                    if (!string.IsNullOrEmpty(text))
                    {
                        return text;
                    }
                }
            }
            return null;
        }

        public static string S(JsonNode record, string name)
        {
            var value = record?[name];
            return value is JsonValue ? value.ToString() : null;
        }

        public static int I(JsonNode record, string name, int fallback = 0)
        {
            int result;
            return int.TryParse(S(record, name), NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : fallback;
        }

        public static bool B(JsonNode record, string name)
        {
            return string.Equals(S(record, name), "true", StringComparison.OrdinalIgnoreCase);
        }

        public static string Now()
        {
            return DateTimeOffset.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture);
        }

        public static int QueryInt(HttpRequest request, string name, int fallback)
        {
            int value;
            return int.TryParse(request.Query[name].ToString(), out value) ? value : fallback;
        }

        /// <summary>
        /// The lower bound of an incremental sync: <c>updatedTime=~gte~{ms}</c>, <c>updatedTimeEpoch=~gte~{ms}</c>
        /// or <c>q=updatedTime>={s}</c>. An empty value means everything.
        /// </summary>
        public static DateTimeOffset? UpdatedSince(HttpRequest request)
        {
            foreach (string key in new[] { "updatedTime", "updatedTimeEpoch" })
            {
                var match = Regex.Match(request.Query[key].ToString(), @"(\d{9,})");
                if (match.Success)
                {
                    return FromEpoch(long.Parse(match.Groups[1].Value));
                }
            }
            foreach (string q in request.Query["q"])
            {
                var match = Regex.Match(q ?? "", @"updatedTime\s*>=\s*(\d+)");
                if (match.Success)
                {
                    return FromEpoch(long.Parse(match.Groups[1].Value));
                }
            }
            return null;
        }

        private static DateTimeOffset FromEpoch(long value)
        {
            return value > 100000000000L ? DateTimeOffset.FromUnixTimeMilliseconds(value) : DateTimeOffset.FromUnixTimeSeconds(value);
        }

        public static bool ChangedSince(JsonNode record, DateTimeOffset? since)
        {
            DateTimeOffset updated;
            if (since == null || !DateTimeOffset.TryParse(S(record, "updatedTime"), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out updated))
            {
                return true;
            }
            return updated >= since.Value;
        }

        /// <summary>
        /// One page of a feed: <c>{serverTime, _pagination{…}, key: […]}</c>, by page-number (from 1) and
        /// page-size (all when absent).
        /// </summary>
        public static JsonObject Page(HttpRequest request, string key, IEnumerable<JsonNode> items)
        {
            var all = items.ToList();
            int size = Math.Max(1, QueryInt(request, "page-size", Math.Max(1, all.Count)));
            int number = Math.Max(1, QueryInt(request, "page-number", 1));
            int totalPages = Math.Max(1, (all.Count + size - 1) / size);
            var page = new JsonArray(all.Skip((number - 1) * size).Take(size).Select(item => item.DeepClone()).ToArray());
            return new JsonObject
            {
                ["serverTime"] = Now(),
                ["_pagination"] = new JsonObject
                {
                    ["pageNumber"] = number,
                    ["pageSize"] = size,
                    ["totalCount"] = all.Count,
                    ["totalPages"] = totalPages,
                    ["isFirst"] = number == 1,
                    ["isLast"] = number >= totalPages
                },
                [key] = page
            };
        }

        public static JsonArray List(IEnumerable<JsonNode> items)
        {
            return new JsonArray(items.Select(item => item.DeepClone()).ToArray());
        }
    }
}
