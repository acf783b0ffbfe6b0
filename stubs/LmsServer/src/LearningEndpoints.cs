// A stand-in for the LMS backend: assignments, enrolments, training plans, surveys, progress, launcher and exams.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace LmsServer
{
    /// <summary>
    /// The signed-in user's learning. Enrolments, survey answers, progress commits and exam submits
    /// change the records that later reads return (and their updatedTime, so incremental syncs see them).
    /// </summary>
    public static class LearningEndpoints
    {
        private static readonly string[] SubscriptionTypes = { "INSTITUTION_SUBSCRIPTION", "USER_SUBSCRIPTION" };

        public static void Map(WebApplication app, ServerState state)
        {
            var catalog = CatalogueEndpoints.Authorised(app.MapGroup("/catalog"), state);

            catalog.MapGet("/v1/userAssignments", (HttpContext context, string type) => CatalogueEndpoints.Read(state, context, caller =>
            {
                var since = Wire.UpdatedSince(context.Request);
                var assignments = state.UserAssignments(caller).Where(a => Wire.S(a, "type") == type && Wire.ChangedSince(a, since));
                return Wire.Page(context.Request, "assignments", assignments.Select(Views.Assignment));
            }));

            catalog.MapGet("/v1/assignments/{id}", (HttpContext context, int id) => CatalogueEndpoints.Read(state, context, caller =>
            {
                var assignment = state.UserAssignments(caller).FirstOrDefault(a => Wire.I(a, "id") == id);
                return assignment == null ? null : new JsonObject { ["assignment"] = Views.Assignment(assignment) };
            }));

            catalog.MapGet("/v1/subscriptionProductStatus", (HttpContext context) => CatalogueEndpoints.Read(state, context, caller =>
            {
                var since = Wire.UpdatedSince(context.Request);
                var rows = state.TenantProducts(caller).Where(p => Wire.S(p, "accessType") == "OPEN_ACCESS").Select(p =>
                {
                    var assignment = state.UserAssignments(caller).LastOrDefault(a => Wire.I(a, "productId") == Wire.I(p, "id") && SubscriptionTypes.Contains(Wire.S(a, "type")));
                    var row = new JsonObject
                    {
                        ["productId"] = Wire.I(p, "id"),
                        ["name"] = Wire.S(p, "name"),
                        ["productType"] = Wire.S(p, "productType"),
                        ["tenantId"] = caller.TenantId,
                        ["assignmentId"] = assignment == null ? -1 : Wire.I(assignment, "id"),
                        ["accessType"] = 1,
                        ["startAt"] = Wire.S(assignment, "startAt") ?? Wire.S(p, "availableAt"),
                        ["endAt"] = Wire.S(assignment, "endAt") ?? Wire.S(p, "availableAt"),
                        ["productStatus"] = Wire.S(assignment, "productStatus") ?? "NOT_ATTEMPTED",
                        ["lastAttemptStatus"] = Wire.S(assignment, "lastAttemptStatus"),
                        ["readPercentage"] = Wire.S(assignment, "readPercentage") ?? "0",
                        ["lastAttempt"] = assignment == null ? 1 : Wire.I(assignment, "lastAttempt", 1),
                        ["score"] = Wire.S(assignment, "score"),
                        ["minScore"] = Wire.S(assignment, "minScore"),
                        ["updatedTime"] = assignment != null && string.CompareOrdinal(Wire.S(assignment, "updatedTime"), Wire.S(p, "updatedTime")) > 0 ? Wire.S(assignment, "updatedTime") : Wire.S(p, "updatedTime")
                    };
                    return row;
                }).Where(row => Wire.ChangedSince(row, since));
                return Wire.Page(context.Request, "products", rows);
            }));

            catalog.MapGet("/v2/productStatus", (HttpContext context, string subscriptionType) => CatalogueEndpoints.Read(state, context, caller =>
            {
                var assignments = state.UserAssignments(caller).Where(a => Wire.S(a, "type") == subscriptionType || (!SubscriptionTypes.Contains(subscriptionType) && SubscriptionTypes.Contains(Wire.S(a, "type"))));
                var rows = assignments.Select(a => new { Assignment = a, Product = state.Product(Wire.I(a, "productId")) }).Where(x => x.Product != null).Select(x =>
                {
                    var view = Views.Product(state, caller, x.Product);
                    view["assignment"] = Views.Assignment(x.Assignment);
                    return view;
                });
                return Wire.Page(context.Request, "products", rows);
            }));

            catalog.MapGet("/v1/dynamicProductStatus", (HttpContext context, string productIds) => CatalogueEndpoints.Read(state, context, caller =>
            {
                var ids = (productIds ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToList();
                var rows = state.UserAssignments(caller).Where(a => ids.Contains(Wire.S(a, "productId"))).Select(a =>
                {
                    var view = Views.Assignment(a);
                    return (JsonNode)new JsonObject
                    {
                        ["assignmentId"] = Wire.I(a, "id"),
                        ["productId"] = Wire.I(a, "productId"),
                        ["lastAttempt"] = Wire.I(a, "lastAttempt", 1),
                        ["isExpired"] = Wire.B(view, "isExpired"),
                        ["lastAttemptStatus"] = Wire.S(a, "lastAttemptStatus"),
                        ["productStatus"] = Wire.S(a, "productStatus"),
                        ["readPercentage"] = Wire.S(a, "readPercentage"),
                        ["score"] = Wire.S(a, "score"),
                        ["minScore"] = Wire.S(a, "minScore")
                    };
                });
                return new JsonObject { ["productStatus"] = new JsonArray(rows.ToArray()) };
            }));

            catalog.MapGet("/v1/trainingPlans", (HttpContext context) => CatalogueEndpoints.Read(state, context, caller =>
            {
                var since = Wire.UpdatedSince(context.Request);
                return Wire.Page(context.Request, "trainingPlans", state.TrainingPlans.Where(t => Wire.S(t, "tenantId") == caller.TenantId && Wire.ChangedSince(t, since)));
            }));

            catalog.MapGet("/v1/traningPlanProducts", (HttpContext context) => CatalogueEndpoints.Read(state, context, caller =>
            {
                var since = Wire.UpdatedSince(context.Request);
                var plans = state.TrainingPlans.Where(t => Wire.S(t, "tenantId") == caller.TenantId).Select(t => Wire.I(t, "id")).ToList();
                return Wire.Page(context.Request, "trainingPlanProducts", state.TrainingPlanProducts.Where(t => plans.Contains(Wire.I(t, "trainingPlanId")) && Wire.ChangedSince(t, since)));
            }));

            catalog.MapGet("/v1/trainingProgramProducts", (HttpContext context) => CatalogueEndpoints.Read(state, context, caller =>
            {
                var since = Wire.UpdatedSince(context.Request);
                var programs = state.TenantProducts(caller).Select(p => Wire.I(p, "id")).ToList();
                return Wire.Page(context.Request, "productCollection", state.ProductCollections.Where(c => programs.Contains(Wire.I(c, "collectionId")) && Wire.ChangedSince(c, since)));
            }));

            catalog.MapGet("/v1/trainingPlans/{id}/assignmentStatus", (HttpContext context, int id) => CatalogueEndpoints.Read(state, context, caller =>
            {
                if (!state.TrainingPlans.Any(t => Wire.I(t, "id") == id && Wire.S(t, "tenantId") == caller.TenantId))
                {
                    return null;
                }
                var done = new HashSet<int>(state.UserAssignments(caller).Where(ServerState.IsDone).Select(a => Wire.I(a, "productId")));
                var planProducts = state.TrainingPlanProducts.Where(t => Wire.I(t, "trainingPlanId") == id).ToList();
                var standAlone = planProducts.Where(t => Wire.I(t, "collectionId") == 0).ToList();
                var programs = planProducts.Where(t => Wire.I(t, "collectionId") != 0).ToList();
                var programViews = programs.Select(t =>
                {
                    var courses = state.ProductCollections.Where(c => Wire.I(c, "collectionId") == Wire.I(t, "productId")).ToList();
                    return (JsonNode)new JsonObject
                    {
                        ["productId"] = Wire.I(t, "productId"),
                        ["mandatoryCourseCompletedCount"] = courses.Count(c => Wire.B(c, "isMandatory") && done.Contains(Wire.I(c, "productId"))),
                        ["optionalCourseCompletedCount"] = courses.Count(c => !Wire.B(c, "isMandatory") && done.Contains(Wire.I(c, "productId")))
                    };
                });
                return new JsonObject
                {
                    ["trainingPlanStatus"] = new JsonObject
                    {
                        ["trainingPlanId"] = id,
                        ["standAloneCount"] = standAlone.Count,
                        ["standAloneCompletedCount"] = standAlone.Count(t => done.Contains(Wire.I(t, "productId"))),
                        ["trainingProgramCount"] = programs.Count,
                        ["trainingProgramCompletedCount"] = programs.Count(t => done.Contains(Wire.I(t, "productId"))),
                        ["trainingPrograms"] = new JsonArray(programViews.ToArray())
                    }
                };
            }));

            catalog.MapGet("/v1/sessionEnrollments", (HttpContext context) => CatalogueEndpoints.Read(state, context, caller =>
            {
                var since = Wire.UpdatedSince(context.Request);
                var rows = state.Enrollments.Where(e => Wire.S(e, "tenantId") == caller.TenantId && Wire.ChangedSince(e, since)).Select(e => Enrolment(state, caller, e));
                return Wire.Page(context.Request, "enrollments", rows);
            }));

            Patch(catalog, "/v1/enrollments", async (HttpContext context) => Change(state, context, await Wire.Body(context.Request), (caller, body) =>
            {
                string action = (Wire.Text(body, "action", "enrollAction") ?? "").ToUpperInvariant();
                int id;
                int.TryParse(Wire.Text(body, "enrollmentId", "id"), out id);
                var session = state.Enrollments.FirstOrDefault(e => Wire.I(e, "id") == id && Wire.S(e, "tenantId") == caller.TenantId) as JsonObject;
                if (session == null || caller.UserId == null)
                {
                    return Wire.Error(404, "NOT_FOUND", "No such session.");
                }
                string key = caller.UserId + ":" + id;
                int status;
                state.EnrolmentStatus.TryGetValue(key, out status);
                if (action == "ENROLL")
                {
                    if (status == 1 || status == 2)
                    {
                        return Wire.Error(409, "ALREADY_ENROLLED", "You have already asked to join this session.");
                    }
                    bool seat = Wire.I(session, "seats") > Wire.I(session, "enrolledUserCount");
                    if (!seat && !Wire.B(session, "isWaitList"))
                    {
                        return Wire.Error(409, "SESSION_FULL", "No seats are left in this session.");
                    }
                    status = seat && !Wire.B(session, "isAdminApproval") ? 1 : 2;
                    if (status == 1)
                    {
                        // The enrolment's assignment runs from the enrolment to the session's end: the app
                        // drops an assignment that starts at a session's start as one its enrolment replaces
                        // (DBService.InsertOrUpdateEnrolments), and lists under the dashboard's Enrollments tab
                        // the enrolment assignments that are not a program's stand-in for another (isEnrolled).
                        session["enrolledUserCount"] = Wire.I(session, "enrolledUserCount") + 1;
                        string now = Wire.Now();
                        state.Assignments.Add(new JsonObject
                        {
                            ["id"] = state.NextId(), ["userId"] = caller.UserId, ["tenantId"] = caller.TenantId,
                            ["productId"] = Wire.I(session, "productId"), ["productName"] = Wire.S(session, "productName"),
                            ["productType"] = Wire.S(session, "productType"), ["type"] = "ENROLLMENT_ASSIGNMENT",
                            ["sessionName"] = Wire.S(session, "sessionName"), ["startAt"] = now, ["endAt"] = Wire.S(session, "endAt"),
                            ["productStatus"] = "NOT_ATTEMPTED", ["lastAttemptStatus"] = "NOT_ATTEMPTED", ["readPercentage"] = "0", ["attemptLimit"] = 1, ["attempt"] = 1, ["lastAttempt"] = 1,
                            ["isEnrolled"] = false, ["enrollmentId"] = id, ["createdTime"] = now, ["updatedTime"] = now
                        });
                    }
                }
                else if (action == "UNROLL")
                {
                    if (status != 1 && status != 2)
                    {
                        return Wire.Error(409, "NOT_ENROLLED", "You are not enrolled in this session.");
                    }
                    if (status == 1)
                    {
                        session["enrolledUserCount"] = Wire.I(session, "enrolledUserCount") - 1;
                        var assignment = state.UserAssignments(caller).FirstOrDefault(a => Wire.I(a, "enrollmentId") == id);
                        if (assignment != null)
                        {
                            state.Assignments.Remove(assignment);
                        }
                    }
                    // The session is open to the user again, as the app counts a left one.
                    status = 0;
                }
                else
                {
                    return Wire.Error(400, "INVALID_ACTION", "Unknown enrolment action " + action + ".");
                }
                state.EnrolmentStatus[key] = status;
                session["updatedTime"] = Wire.Now();
                state.Log("enrolment " + id + " for user " + caller.UserId + ": " + action + " -> " + status);
                return Wire.Data(new JsonObject { ["enrollment"] = Enrolment(state, caller, session) });
            }));

            catalog.MapGet("/v1/surveys/{id}/questions", (HttpContext context, int id) => CatalogueEndpoints.Read(state, context, caller =>
            {
                var survey = state.Surveys.FirstOrDefault(s => Wire.I(s, "id") == id);
                return survey == null ? null : new JsonObject { ["questions"] = survey["questions"].DeepClone() };
            }));

            Patch(catalog, "/v1/surveys/{id}/answers", async (HttpContext context, int id) => Change(state, context, await Wire.Body(context.Request), (caller, body) =>
            {
                var survey = state.Surveys.FirstOrDefault(s => Wire.I(s, "id") == id);
                var answer = Wire.Find(body, "answer") as JsonObject;
                if (survey == null || answer == null)
                {
                    return Wire.Error(404, "NOT_FOUND", "No such survey.");
                }
                var known = survey["questions"].AsArray().Select(q => Wire.I(q, "id")).ToList();
                var answered = (answer["questions"] as JsonArray ?? new JsonArray()).Select(q => Wire.I(q, "id")).ToList();
                if (answered.Count == 0 || answered.Any(q => !known.Contains(q)))
                {
                    return Wire.Error(400, "INVALID_ANSWER", "The answers do not match the survey's questions.");
                }
                var stored = answer.DeepClone().AsObject();
                stored["id"] = state.NextId();
                stored["surveyId"] = id;
                stored["userId"] = caller.UserId;
                state.SurveyAnswers.Add(stored);
                var assignment = state.UserAssignments(caller).FirstOrDefault(a => Wire.I(a, "id") == Wire.I(answer, "assignmentId"));
                if (assignment != null)
                {
                    foreach (var entry in (assignment["assignmentSurvey"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Where(e => Wire.I(e, "id") == Wire.I(answer, "assignmentSurveyId")))
                    {
                        entry["status"] = "COMPLETED";
                    }
                    if (Wire.S(assignment, "productType") == "survey")
                    {
                        assignment["productStatus"] = "COMPLETED";
                        assignment["courseStatus"] = "COMPLETED";
                    }
                    assignment["updatedTime"] = Wire.Now();
                }
                state.Log("survey " + id + " answered by user " + caller.UserId);
                return Wire.Data(new JsonObject { ["answer"] = stored.DeepClone() });
            }));

            Patch(catalog, "/v1/productStatus", async (HttpContext context) => Change(state, context, await Wire.Body(context.Request), (caller, body) =>
            {
                var status = Wire.Find(body, "productStatus") as JsonObject;
                var assignment = state.UserAssignments(caller).FirstOrDefault(a => Wire.I(a, "id") == Wire.I(status, "assignmentId"));
                if (assignment == null)
                {
                    return Wire.Error(404, "NOT_FOUND", "No such assignment.");
                }
                var product = status["product"] as JsonObject;
                string newStatus = StoredStatus(Wire.S(product, "status") ?? Wire.S(status, "status"));
                if (Wire.S(product, "readPercentage") != null)
                {
                    assignment["readPercentage"] = Wire.S(product, "readPercentage");
                }
                if (Wire.S(product, "rawScore") != null)
                {
                    assignment["score"] = Wire.S(product, "rawScore");
                }
                if (newStatus.Length > 0)
                {
                    assignment["lastAttemptStatus"] = newStatus;
                    if (!ServerState.IsDone(assignment))
                    {
                        assignment["productStatus"] = newStatus;
                    }
                }
                int attempt = Wire.I(status, "attempt");
                if (attempt > Wire.I(assignment, "lastAttempt", 1))
                {
                    assignment["lastAttempt"] = attempt;
                }
                if (status["sco"]?["data"] is JsonObject data)
                {
                    state.ScoData[Wire.I(assignment, "id")] = data.DeepClone().AsObject();
                }
                if (ServerState.IsDone(assignment))
                {
                    assignment["courseStatus"] = "COMPLETED";
                    assignment["actualEndAt"] = assignment["actualEndAt"]?.DeepClone() ?? Wire.Now();
                    if (Wire.I(assignment, "maxCredit") > 0)
                    {
                        assignment["actualCredit"] = Wire.I(assignment, "maxCredit");
                    }
                }
                else if (Wire.S(assignment, "actualStartAt") == null)
                {
                    assignment["actualStartAt"] = Wire.Now();
                }
                assignment["updatedTime"] = Wire.Now();
                state.Commits.Add(body.DeepClone().AsObject());
                state.Log("progress for assignment " + Wire.I(assignment, "id") + ": " + newStatus + " " + Wire.S(assignment, "readPercentage") + "%");
                return Wire.Data(new JsonObject { ["productStatus"] = Views.Assignment(assignment) });
            }));

            catalog.MapGet("/v2/products/{id}/launcher", (HttpContext context, int id) => CatalogueEndpoints.Read(state, context, caller =>
            {
                var product = state.TenantProducts(caller).FirstOrDefault(p => Wire.I(p, "id") == id);
                if (product == null)
                {
                    return null;
                }
                int assignmentId = Wire.QueryInt(context.Request, "assignmentId", -1);
                var assignment = state.UserAssignments(caller).LastOrDefault(a => Wire.I(a, "productId") == id && (assignmentId == -1 || Wire.I(a, "id") == assignmentId));
                if (assignment == null && caller.UserId != null && context.Request.Query["isUserSubscribed"] == "true")
                {
                    assignment = Subscribe(state, caller, product);
                }
                bool review = context.Request.Query.ContainsKey("attempt");
                string contentType = Wire.S(product, "contentType");
                JsonObject cmi;
                int number = assignment == null ? -1 : Wire.I(assignment, "id");
                state.ScoData.TryGetValue(number, out cmi);
                int userId;
                int.TryParse(caller.UserId, out userId);
                double minScore;
                double.TryParse(Wire.S(assignment, "minScore"), out minScore);
                var config = new JsonObject
                {
                    ["userId"] = userId, ["assetId"] = id * 10, ["productId"] = id, ["scormId"] = id, ["scoInstanceId"] = Math.Max(0, number),
                    ["mode"] = review ? "review" : "normal", ["scormType"] = contentType, ["currentTocId"] = 1,
                    ["icfcmidata"] = cmi?.DeepClone() ?? new JsonObject(), ["cmiData"] = new JsonObject { ["1"] = cmi?.DeepClone() ?? new JsonObject { ["cmi.core.lesson_status"] = "not attempted" } }, ["tocFlag"] = true,
                    ["attempt"] = review ? Wire.QueryInt(context.Request, "attempt", 1) : (assignment == null ? 1 : Wire.I(assignment, "lastAttempt", 1)),
                    ["assetFormat"] = contentType, ["assetUrl"] = ContentUrl(state, product), ["readerId"] = 1, ["readerVersion"] = "1",
                    ["assignmentNumber"] = number, ["minScore"] = minScore, ["attemptLimit"] = assignment == null ? 1 : Wire.I(assignment, "attemptLimit", 1),
                    ["review"] = review, ["readPercentage"] = Wire.S(assignment, "readPercentage") ?? "0", ["deliveryFormat"] = "online",
                    ["parcedxml"] = new JsonArray(new JsonObject { ["1"] = "{\"scoId\":\"1\"}" })
                };
                return new JsonObject
                {
                    ["contentUrl"] = new JsonObject { ["online"] = ContentUrl(state, product), ["assetRevisionId"] = id * 10, ["contentType"] = contentType, ["isResponsive"] = Wire.B(product, "isResponsive") },
                    ["readerConfig"] = config
                };
            }));

            catalog.MapGet("/v1/products/{id}/subscriptionContentUrl", (HttpContext context, int id) => CatalogueEndpoints.Read(state, context, caller =>
            {
                var product = state.TenantProducts(caller).FirstOrDefault(p => Wire.I(p, "id") == id);
                if (product == null)
                {
                    return null;
                }
                return new JsonObject
                {
                    ["contentUrl"] = new JsonObject { ["offline"] = FileEndpoints.FileUrl(state, product), ["online"] = ContentUrl(state, product), ["contentType"] = Wire.S(product, "contentType") }
                };
            }));

            var reader = CatalogueEndpoints.Authorised(app.MapGroup("/reader"), state);
            reader.MapGet("/v1/scorms/{id}/configs", (HttpContext context, int id) => CatalogueEndpoints.Read(state, context, caller =>
            {
                int number = Wire.QueryInt(context.Request, "assignmentNumber", -1);
                var assignment = state.UserAssignments(caller).FirstOrDefault(a => Wire.I(a, "id") == number && Wire.I(a, "productId") == id);
                if (assignment == null)
                {
                    return null;
                }
                JsonObject cmi;
                state.ScoData.TryGetValue(number, out cmi);
                return new JsonObject
                {
                    ["attempt"] = Wire.QueryInt(context.Request, "attempt", Wire.I(assignment, "lastAttempt", 1)),
                    ["cmiData"] = new JsonObject { ["1"] = cmi?.DeepClone() ?? new JsonObject { ["cmi.core.lesson_status"] = "not attempted" } },
                    ["scoInstanceId"] = number,
                    ["parcedxml"] = new JsonArray(new JsonObject { ["1"] = "{\"scoId\":\"1\"}" }),
                    ["currentTocId"] = 1
                };
            }));

            ExamEndpoints.Map(app, state);
        }

        /// <summary>
        /// A PATCH route. Taking the handler as a Delegate keeps a lambda over HttpContext alone from
        /// binding as a RequestDelegate, which would drop its answer.
        /// </summary>
        private static void Patch(RouteGroupBuilder group, string pattern, Delegate handler)
        {
            group.MapMethods(pattern, new[] { "PATCH" }, handler);
        }

        /// <summary>
        /// A committed status in the words the app reads back (its CourseStatus): the CMI lesson status
        /// ("incomplete", "not attempted", "passed") and the reader's "INCOMPLETE" and "COMPLETE" are
        /// kept as IN_COMPLETE, NOT_ATTEMPTED, PASSED and COMPLETED.
        /// </summary>
        private static string StoredStatus(string sent)
        {
            string status = (sent ?? "").Trim().ToUpperInvariant().Replace(' ', '_');
            return status == "INCOMPLETE" ? "IN_COMPLETE" : status == "COMPLETE" ? "COMPLETED" : status;
        }

        /// <summary>Reads the body first, then runs the change under the state lock for the caller.</summary>
        public static IResult Change(ServerState state, HttpContext context, JsonNode body, Func<Caller, JsonNode, IResult> change)
        {
            lock (state.Sync)
            {
                var caller = state.Caller(context);
                if (caller == null)
                {
                    return Wire.Unauthorized();
                }
                if (body == null)
                {
                    return Wire.Error(400, "INVALID_BODY", "The request body is missing or is not JSON.");
                }
                return change(caller, body);
            }
        }

        public static string ContentUrl(ServerState state, JsonNode product)
        {
            string type = Wire.S(product, "contentType");
            string root = state.BaseUrl + "/content/" + Wire.I(product, "id");
            return type == "icf" ? root : type == "zip" ? root + "/html/welcome.html" : FileEndpoints.FileUrl(state, product);
        }

        private static JsonObject Enrolment(ServerState state, Caller caller, JsonNode session)
        {
            var view = session.DeepClone().AsObject();
            int status;
            state.EnrolmentStatus.TryGetValue(caller.UserId + ":" + Wire.I(session, "id"), out status);
            view["enrollmentId"] = Wire.I(session, "id");
            view["status"] = status;
            view["availableSeats"] = Wire.I(session, "seats");
            view["sessionStartAt"] = Wire.S(session, "startAt");
            view["sessionEndAt"] = Wire.S(session, "endAt");
            view["name"] = Wire.S(session, "sessionName");
            var assignment = state.UserAssignments(caller).FirstOrDefault(a => Wire.I(a, "enrollmentId") == Wire.I(session, "id"));
            if (assignment != null)
            {
                view["approvedTime"] = Wire.S(assignment, "createdTime");
                view["assignment"] = Views.Assignment(assignment);
            }
            return view;
        }

        private static JsonObject Subscribe(ServerState state, Caller caller, JsonNode product)
        {
            var assignment = new JsonObject
            {
                ["id"] = state.NextId(), ["userId"] = caller.UserId, ["tenantId"] = caller.TenantId,
                ["productId"] = Wire.I(product, "id"), ["productName"] = Wire.S(product, "name"), ["productType"] = Wire.S(product, "productType"),
                ["type"] = "USER_SUBSCRIPTION", ["startAt"] = Wire.Now(), ["endAt"] = DateTimeOffset.UtcNow.AddYears(1).ToString("yyyy-MM-dd'T'HH:mm:ss'Z'"),
                ["productStatus"] = "NOT_ATTEMPTED", ["lastAttemptStatus"] = "NOT_ATTEMPTED", ["readPercentage"] = "0", ["minScore"] = "70", ["attemptLimit"] = 100, ["attempt"] = 1, ["lastAttempt"] = 1,
                ["createdTime"] = Wire.Now(), ["updatedTime"] = Wire.Now()
            };
            state.Assignments.Add(assignment);
            state.Log("user " + caller.UserId + " subscribed to product " + Wire.I(product, "id"));
            return assignment;
        }
    }
}
