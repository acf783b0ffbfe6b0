// A stand-in for the LMS backend: dashboard summaries, credits, leaderboard, certificates and staff reports.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace LmsServer
{
    /// <summary>
    /// Every figure is counted from the assignments as they stand, so completions show at once.
    /// The staff reports (tenant-wide) answer only for an admin.
    /// </summary>
    public static class ReportEndpoints
    {
        public static void Map(WebApplication app, ServerState state)
        {
            var catalog = CatalogueEndpoints.Authorised(app.MapGroup("/catalog"), state);

            catalog.MapGet("/v1/userCourseSummary", (HttpContext context) => CatalogueEndpoints.Read(state, context, caller =>
                new JsonObject { ["userCourseSummary"] = Summary(state.UserAssignments(caller)) }));

            catalog.MapGet("/v1/userAssignmentStatusSummary", (HttpContext context, string assignmentType) => CatalogueEndpoints.Read(state, context, caller =>
                new JsonObject { ["userAssignmentStatusSummary"] = Summary(state.UserAssignments(caller).Where(a => assignmentType == null || Wire.S(a, "type") == assignmentType)) }));

            catalog.MapGet("/v1/userAssignmentCredits", (HttpContext context) => CatalogueEndpoints.Read(state, context, caller =>
            {
                var rows = state.UserAssignments(caller).Where(a => ServerState.IsDone(a) && Wire.I(a, "maxCredit") > 0).Select(a => (JsonNode)new JsonObject
                {
                    ["id"] = Wire.I(a, "id"), ["tenantId"] = caller.TenantId, ["productId"] = Wire.I(a, "productId"), ["productName"] = Wire.S(a, "productName"),
                    ["actualCredit"] = Wire.I(a, "actualCredit"), ["maxCredit"] = Wire.I(a, "maxCredit"), ["certificateId"] = Wire.I(a, "certificateId"),
                    ["actualEndDate"] = Wire.S(a, "actualEndAt"), ["previewPath"] = Wire.S(state.Product(Wire.I(a, "productId")), "previewPath")
                });
                return new JsonObject { ["assignments"] = new JsonArray(rows.ToArray()) };
            }));

            // The caller's own row is named "You": the app finds the learner's rank and highlights the row by that name.
            catalog.MapGet("/v1/leaderboards", (HttpContext context) => CatalogueEndpoints.Read(state, context, caller =>
            {
                var scores = state.Users.Where(u => Wire.S(u, "tenantId") == caller.TenantId).Select(u => new
                {
                    User = u,
                    Score = state.Assignments.Where(a => Wire.S(a, "userId") == Wire.S(u, "id") && ServerState.IsDone(a)).Sum(a => Math.Max(0, Wire.I(a, "actualCredit")))
                }).OrderByDescending(x => x.Score).ThenBy(x => Wire.S(x.User, "firstName")).ToList();
                var rows = scores.Select((x, index) => (JsonNode)new JsonObject
                {
                    ["rank"] = index + 1, ["userId"] = Wire.S(x.User, "id"), ["name"] = Wire.S(x.User, "id") == caller.UserId ? "You" : Wire.S(x.User, "firstName") + " " + Wire.S(x.User, "lastName"), ["department"] = Wire.S(x.User, "department"), ["score"] = x.Score
                });
                return new JsonObject { ["leaderBoards"] = new JsonArray(rows.ToArray()) };
            }));

            catalog.MapGet("/v1/certificates/{id}", (HttpContext context, int id) =>
            {
                lock (state.Sync)
                {
                    var caller = state.Caller(context);
                    var assignment = state.UserAssignments(caller).FirstOrDefault(a => Wire.I(a, "certificateId") == id && ServerState.IsDone(a));
                    if (assignment == null)
                    {
                        return Wire.Error(404, "NOT_FOUND", "The certificate is issued when the course is completed.");
                    }
                    return Wire.Data(new JsonObject
                    {
                        ["certificate"] = new JsonObject
                        {
                            ["id"] = id, ["name"] = "Certificate of completion", ["userName"] = Wire.S(caller.User, "firstName") + " " + Wire.S(caller.User, "lastName"),
                            ["productId"] = Wire.I(assignment, "productId"), ["productName"] = Wire.S(assignment, "productName"), ["assignmentId"] = Wire.I(assignment, "id"),
                            ["issuedDate"] = Wire.S(assignment, "actualEndAt"), ["credit"] = Wire.I(assignment, "actualCredit"),
                            ["fileName"] = "certificate-" + id + ".pdf", ["filePath"] = state.BaseUrl + "/files/certificates/" + id + ".pdf"
                        }
                    });
                }
            });

            catalog.MapGet("/v2/assignmentReports", (HttpContext context, int productId) => CatalogueEndpoints.Read(state, context, caller =>
            {
                bool subscribed = context.Request.Query["isSubscribed"] == "true";
                var rows = state.UserAssignments(caller).Where(a => Wire.I(a, "productId") == productId && (!subscribed || Wire.S(a, "type") == "USER_SUBSCRIPTION"));
                return new JsonObject { ["assignments"] = new JsonArray(rows.Select(a => (JsonNode)Result(state, a)).ToArray()) };
            }));

            catalog.MapGet("/v2/products/{id}/courseDetails", (HttpContext context, int id) => CatalogueEndpoints.Read(state, context, caller =>
            {
                var product = state.TenantProducts(caller).FirstOrDefault(p => Wire.I(p, "id") == id);
                if (product == null)
                {
                    return null;
                }
                var rows = state.UserAssignments(caller).Where(a => Wire.I(a, "productId") == id).Select(a => (JsonNode)Result(state, a));
                return new JsonObject { ["product"] = Views.Product(state, caller, product), ["assignments"] = new JsonArray(rows.ToArray()) };
            }));

            catalog.MapGet("/v1/assignmentStatusSummary", (HttpContext context) => Staff(state, context, (caller, rows) =>
            {
                // The tiles are named as the app's ReportStatusType: total, completed, incomplete.
                var sections = new[] { ("TOTAL_ASSIGNMENTS", rows.Count), ("COMPLETED", rows.Count(a => Status(a) == "COMPLETE")), ("INCOMPLETE", rows.Count(a => Status(a) != "COMPLETE")) }
                    .Select(section => (JsonNode)new JsonObject { ["name"] = section.Item1, ["count"] = section.Item2 });
                return new JsonObject { ["assignmentStatusSummary"] = new JsonObject { ["total"] = rows.Count, ["sections"] = new JsonArray(sections.ToArray()) } };
            }));

            catalog.MapGet("/v1/assignmentSummaryByProduct", (HttpContext context) => Staff(state, context, (caller, rows) => Courses(state, rows)));
            catalog.MapGet("/v1/assignmentDetailsByProduct", (HttpContext context) => Staff(state, context, (caller, rows) => Courses(state, rows)));

            catalog.MapGet("/v1/assignmentSummaryByUser", (HttpContext context) => Staff(state, context, (caller, rows) =>
            {
                int productId = Wire.QueryInt(context.Request, "productId", 0);
                return Students(state, productId == 0 ? rows : rows.Where(a => Wire.I(a, "productId") == productId).ToList());
            }));

            catalog.MapGet("/v1/assignmentDetails", (HttpContext context, string groupBy) => Staff(state, context, (caller, rows) =>
                string.Equals(groupBy, "user", StringComparison.OrdinalIgnoreCase) || string.Equals(groupBy, "students", StringComparison.OrdinalIgnoreCase) ? Students(state, rows) : Courses(state, rows)));

            catalog.MapGet("/v1/users/{userId}/assignments", (HttpContext context, string userId) => Staff(state, context, (caller, rows) =>
                Students(state, rows.Where(a => Wire.S(a, "userId") == userId).ToList())));
        }

        /// <summary>
        /// A tenant-wide report for an admin: assignments in the startDate–endDate window, with the
        /// assignmentStatus asked for (any when empty or ALL).
        /// </summary>
        private static IResult Staff(ServerState state, HttpContext context, Func<Caller, List<JsonObject>, JsonNode> report)
        {
            lock (state.Sync)
            {
                var caller = state.Caller(context);
                if (caller?.User == null || !Wire.B(caller.User, "admin"))
                {
                    return Wire.Error(403, "FORBIDDEN", "Reports are open to administrators only.");
                }
                DateTimeOffset from, to;
                bool hasFrom = DateTimeOffset.TryParse(context.Request.Query["startDate"], CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out from);
                bool hasTo = DateTimeOffset.TryParse(context.Request.Query["endDate"], CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out to);
                string wanted = context.Request.Query["assignmentStatus"].ToString().ToUpperInvariant();
                var rows = state.Assignments.OfType<JsonObject>().Where(a => Wire.S(a, "tenantId") == caller.TenantId).Where(a =>
                {
                    DateTimeOffset start, end;
                    bool startKnown = DateTimeOffset.TryParse(Wire.S(a, "startAt"), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out start);
                    bool endKnown = DateTimeOffset.TryParse(Wire.S(a, "endAt"), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out end);
                    return (!hasTo || !startKnown || start <= to) && (!hasFrom || !endKnown || end >= from)
                        && (wanted.Length == 0 || wanted == "ALL" || Status(a) == wanted);
                }).ToList();
                return Wire.Data(report(caller, rows));
            }
        }

        private static string Status(JsonNode assignment)
        {
            DateTimeOffset end;
            if (ServerState.IsDone(assignment))
            {
                return "COMPLETE";
            }
            if (DateTimeOffset.TryParse(Wire.S(assignment, "endAt"), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out end) && end < DateTimeOffset.UtcNow)
            {
                return "OVERDUE";
            }
            return Wire.I(assignment, "readPercentage") > 0 || Wire.S(assignment, "productStatus") != "NOT_ATTEMPTED" ? "IN_PROGRESS" : "NOT_STARTED";
        }

        private static JsonObject Summary(IEnumerable<JsonObject> assignments)
        {
            var rows = assignments.ToList();
            return new JsonObject
            {
                ["total"] = rows.Count,
                ["completed"] = rows.Count(a => Status(a) == "COMPLETE"),
                ["inProgress"] = rows.Count(a => Status(a) == "IN_PROGRESS"),
                ["notStarted"] = rows.Count(a => Status(a) == "NOT_STARTED"),
                ["overdue"] = rows.Count(a => Status(a) == "OVERDUE"),
                ["actualCredit"] = rows.Where(ServerState.IsDone).Sum(a => Math.Max(0, Wire.I(a, "actualCredit"))),
                ["maxCredit"] = rows.Sum(a => Math.Max(0, Wire.I(a, "maxCredit")))
            };
        }

        /// <summary>One CourseResultItem: the assignment with its attempts and last CMI data.</summary>
        private static JsonObject Result(ServerState state, JsonObject a)
        {
            JsonObject cmi;
            state.ScoData.TryGetValue(Wire.I(a, "id"), out cmi);
            var attempts = new JsonArray();
            bool program = Wire.S(a, "productType") == "trainingProgram";
            for (int attempt = 1; attempt <= Wire.I(a, "lastAttempt", 1); attempt++)
            {
                bool last = attempt == Wire.I(a, "lastAttempt", 1);
                attempts.Add(new JsonObject
                {
                    ["attempt"] = attempt, ["status"] = last ? Wire.S(a, "lastAttemptStatus") ?? Wire.S(a, "productStatus") : "FAILED",
                    ["totalScore"] = "100", ["actualScore"] = last ? Wire.S(a, "score") : null, ["attemptStartDate"] = Wire.S(a, "actualStartAt"),
                    ["attemptEndDate"] = last ? Wire.S(a, "actualEndAt") : null, ["attemptLimit"] = Wire.I(a, "attemptLimit", 1), ["isExpired"] = Wire.B(Views.Assignment(a), "isExpired"), ["PassScore"] = Wire.S(a, "minScore"),
                    ["cmiData"] = last && cmi != null ? new JsonArray(cmi.DeepClone()) : new JsonArray()
                });
            }
            return new JsonObject
            {
                ["id"] = Wire.I(a, "id"), ["attemptLimit"] = Wire.I(a, "attemptLimit", 1), ["status"] = Wire.S(a, "productStatus"),
                ["startDate"] = Wire.S(a, "startAt"), ["endDate"] = Wire.S(a, "endAt"), ["actualStartDate"] = Wire.S(a, "actualStartAt"), ["actualEndDate"] = Wire.S(a, "actualEndAt"),
                ["attempts"] = attempts, ["certificateId"] = Wire.I(a, "certificateId"), ["isExpired"] = Wire.B(Views.Assignment(a), "isExpired"),
                ["passScore"] = Wire.S(a, "minScore"), ["bestScore"] = Wire.S(a, "score"), ["type"] = Wire.S(a, "type"), ["productType"] = Wire.S(a, "productType"),
                ["trainingPlanId"] = Wire.I(a, "trainingPlanId"), ["trainingPlanName"] = Wire.S(a, "trainingPlanName"), ["sessionName"] = Wire.S(a, "sessionName"),
                ["trainingProgramId"] = program ? Wire.I(a, "productId") : Wire.I(a, "trainingProgramId"), ["trainingProgramName"] = program ? Wire.S(a, "productName") : Wire.S(a, "trainingProgramName"),
                ["actualCredit"] = Wire.I(a, "actualCredit"), ["maxCredit"] = Wire.I(a, "maxCredit")
            };
        }

        private static JsonObject Courses(ServerState state, List<JsonObject> rows)
        {
            var courses = rows.GroupBy(a => Wire.I(a, "productId") + "|" + Wire.S(a, "sessionName")).Select(group =>
            {
                var first = group.First();
                var students = group.Select(a =>
                {
                    var user = state.User(Wire.S(a, "userId"));
                    return (JsonNode)new JsonObject
                    {
                        ["id"] = Wire.I(user, "id"), ["name"] = Wire.S(user, "firstName") + " " + Wire.S(user, "lastName"), ["department"] = Wire.S(user, "department"),
                        ["courseStatus"] = Wire.S(a, "productStatus"), ["readPercentage"] = Wire.I(a, "readPercentage"), ["assignmentStatus"] = Status(a)
                    };
                }).ToArray();
                return (JsonNode)new JsonObject
                {
                    ["id"] = Wire.I(first, "productId"), ["name"] = Wire.S(first, "productName"),
                    ["session"] = new JsonObject
                    {
                        ["id"] = Wire.I(first, "id"), ["name"] = Wire.S(first, "sessionName") ?? Wire.S(first, "productName"),
                        ["startDate"] = Wire.S(first, "startAt"), ["endDate"] = Wire.S(first, "endAt"), ["students"] = new JsonArray(students), ["instructors"] = new JsonArray()
                    },
                    ["completedStudentCount"] = group.Count(ServerState.IsDone),
                    ["incompletedStudentCount"] = group.Count(a => !ServerState.IsDone(a))
                };
            });
            return new JsonObject { ["courses"] = new JsonArray(courses.ToArray()) };
        }

        private static JsonObject Students(ServerState state, List<JsonObject> rows)
        {
            var students = rows.GroupBy(a => Wire.S(a, "userId")).Select(group =>
            {
                var user = state.User(group.Key);
                var courses = group.Select(a => (JsonNode)new JsonObject
                {
                    ["id"] = Wire.I(a, "productId"), ["name"] = Wire.S(a, "productName"), ["readPercentage"] = Wire.I(a, "readPercentage"), ["status"] = Status(a),
                    ["sessions"] = new JsonArray(new JsonObject
                    {
                        ["id"] = Wire.I(a, "id"), ["name"] = Wire.S(a, "sessionName") ?? Wire.S(a, "productName"),
                        ["startDate"] = Wire.S(a, "startAt"), ["endDate"] = Wire.S(a, "endAt"), ["status"] = Status(a)
                    })
                }).ToArray();
                return (JsonNode)new JsonObject
                {
                    ["id"] = Wire.I(user, "id"), ["name"] = Wire.S(user, "firstName") + " " + Wire.S(user, "lastName"), ["department"] = Wire.S(user, "department"),
                    ["courses"] = new JsonArray(courses)
                };
            });
            return new JsonObject { ["student"] = new JsonArray(students.ToArray()) };
        }
    }
}
