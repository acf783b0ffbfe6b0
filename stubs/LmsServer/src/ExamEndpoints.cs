// A stand-in for the LMS backend: exam/v1 test instances drawn from the item bank in data/exams.json.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace LmsServer
{
    /// <summary>
    /// A dynamic test instance takes the bank's items whose metadata matches the rule; a bulk submit
    /// marks answers, and with submit=true completes the test and scores it. Right answers show only
    /// once a test is completed.
    /// </summary>
    public static class ExamEndpoints
    {
        public static void Map(WebApplication app, ServerState state)
        {
            var exam = CatalogueEndpoints.Authorised(app.MapGroup("/exam/v1"), state);

            // Cast to Delegate: a lambda over HttpContext alone would otherwise bind as a RequestDelegate and drop its answer.
            exam.MapPost("/dynamicTestInstance", (Delegate)(async (HttpContext context) => LearningEndpoints.Change(state, context, await Wire.Body(context.Request), (caller, body) =>
            {
                var request = Wire.Find(body, "testInstance") as JsonObject;
                if (request == null)
                {
                    return Wire.Error(400, "INVALID_BODY", "testInstance is missing.");
                }
                List<JsonNode> items;
                long copyId = 0;
                long.TryParse(Wire.Text(request["copySession"], "testInstanceId"), out copyId);
                if (copyId > 0)
                {
                    JsonObject source;
                    if (!state.TestInstances.TryGetValue((int)copyId, out source))
                    {
                        return Wire.Error(404, "NOT_FOUND", "No test instance " + copyId + " to copy.");
                    }
                    var revisions = source["items"].AsArray().Select(i => Wire.I(i, "revisionId")).ToList();
                    items = state.ExamItems.Where(i => revisions.Contains(Wire.I(i, "revisionId"))).ToList();
                }
                else
                {
                    var rule = request["rules"]?[0];
                    string name = Wire.Text(rule, "name");
                    string value = Wire.Text(rule, "value");
                    int count;
                    if (!int.TryParse(Wire.S(rule, "noOfQuestions") ?? Wire.S(request, "noOfQuestions"), out count))
                    {
                        count = int.MaxValue;
                    }
                    items = state.ExamItems.Where(i => Wire.S(i, "metadataName") == name && Wire.S(i, "metadataValue") == value).Take(count).ToList();
                }
                if (items.Count == 0)
                {
                    return Wire.Error(404, "NO_ITEMS", "No questions match this test.");
                }
                int id = state.NextId();
                int userId;
                int.TryParse(caller.UserId, out userId);
                var instance = new JsonObject
                {
                    ["id"] = id, ["typeName"] = Wire.S(request, "typeName") ?? "Test", ["testLabel"] = Wire.S(request, "course"), ["sessionLabel"] = Wire.S(request, "course"),
                    ["isTestMode"] = true, ["isMdc"] = false, ["isPass"] = false, ["testStatus"] = "started",
                    ["testStart"] = Wire.Now(), ["testEndAt"] = DateTimeOffset.UtcNow.AddDays(1).ToString("yyyy-MM-dd'T'HH:mm:ss'Z'"),
                    ["testTime"] = 0, ["questionTime"] = 0, ["totalQuestions"] = items.Count, ["totalCorrect"] = 0, ["totalIncorrect"] = 0,
                    ["totalAnswered"] = 0, ["totalUnAttempted"] = items.Count, ["totalScore"] = 0, ["passingScorePercentage"] = 70,
                    ["totalTimeSpent"] = 0, ["userId"] = userId,
                    ["items"] = new JsonArray(items.Select((item, index) => (JsonNode)Item(item, index)).ToArray())
                };
                state.TestInstances[id] = instance;
                state.Log("test instance " + id + " with " + items.Count + " items for user " + caller.UserId);
                return Wire.Data(new JsonObject { ["testInstance"] = View(instance) });
            })));

            exam.MapGet("/testInstances/{id}", (HttpContext context, int id) => CatalogueEndpoints.Read(state, context, caller =>
            {
                JsonObject instance;
                return state.TestInstances.TryGetValue(id, out instance) ? new JsonObject { ["testInstance"] = View(instance) } : null;
            }));

            exam.MapPost("/testInstances/{id}/items", async (HttpContext context, int id) => LearningEndpoints.Change(state, context, await Wire.Body(context.Request), (caller, body) =>
            {
                JsonObject instance;
                if (!state.TestInstances.TryGetValue(id, out instance))
                {
                    return Wire.Error(404, "NOT_FOUND", "No test instance " + id + ".");
                }
                if (Wire.S(instance, "testStatus") == "completed")
                {
                    return Wire.Error(409, "ALREADY_SUBMITTED", "This test has already been submitted.");
                }
                bool submit = Wire.B(body, "submit");
                int timeSpent = Wire.I(body, "timeSpent");
                foreach (var answer in (body["items"] as JsonArray ?? new JsonArray()))
                {
                    var item = instance["items"].AsArray().FirstOrDefault(i => Wire.I(i, "revisionId") == Wire.I(answer, "itemRevisionId"));
                    if (item == null)
                    {
                        continue;
                    }
                    var given = answer["userAnswer"] as JsonArray ?? new JsonArray();
                    var chosen = new HashSet<int>(given.Select(a => Wire.I(a, "id")));
                    var choices = item["choiceInteraction"]["simpleChoices"].AsArray();
                    var right = new HashSet<int>(choices.Where(c => Wire.B(c, "correct")).Select(c => Wire.I(c, "id")));
                    foreach (var choice in choices.OfType<JsonObject>())
                    {
                        choice["selected"] = chosen.Contains(Wire.I(choice, "id"));
                    }
                    item["userAttemptDetails"] = new JsonObject
                    {
                        ["timeSpent"] = timeSpent, ["submit"] = submit, ["correct"] = chosen.Count > 0 && chosen.SetEquals(right),
                        ["userAnswer"] = given.Count == 0 ? "" : given.ToJsonString()
                    };
                }
                instance["totalTimeSpent"] = Wire.I(instance, "totalTimeSpent") + timeSpent;
                var all = instance["items"].AsArray();
                int answered = all.Count(i => !string.IsNullOrEmpty(Wire.S(i["userAttemptDetails"], "userAnswer")));
                int correct = all.Count(i => Wire.B(i["userAttemptDetails"], "correct"));
                instance["totalAnswered"] = answered;
                instance["totalUnAttempted"] = all.Count - answered;
                instance["testStatus"] = submit ? "completed" : "inProgress";
                if (submit)
                {
                    int percent = (int)Math.Round(correct * 100.0 / all.Count);
                    instance["totalCorrect"] = correct;
                    instance["totalIncorrect"] = answered - correct;
                    instance["totalScore"] = correct;
                    instance["totalScorePercentage"] = percent;
                    instance["isPass"] = percent >= Wire.I(instance, "passingScorePercentage");
                    instance["testCompletedDate"] = Wire.Now();
                }
                instance["testLastAttempted"] = Wire.Now();
                state.Log("test instance " + id + (submit ? " submitted: " + correct + "/" + all.Count : " saved"));
                return Wire.Data(new JsonObject { ["testInstance"] = View(instance) });
            }));
        }

        private static JsonObject Item(JsonNode bank, int index)
        {
            int revision = Wire.I(bank, "revisionId");
            return new JsonObject
            {
                ["revisionId"] = revision, ["itemTypeId"] = 1, ["itemTypeName"] = "Multiple Choice", ["itemTypeShortForm"] = Wire.S(bank, "type") ?? "MC",
                ["promptText"] = Wire.S(bank, "prompt"), ["statusId"] = 1, ["isChild"] = false, ["sequence"] = index + 1, ["selectedId"] = 0,
                ["textEntryInteraction"] = new JsonArray(), ["remediationLink"] = new JsonArray(), ["assets"] = new JsonArray(),
                ["choiceInteraction"] = new JsonObject
                {
                    ["id"] = revision, ["isShuffle"] = false,
                    ["simpleChoices"] = new JsonArray(bank["choices"].AsArray().Select(c => (JsonNode)new JsonObject
                    {
                        ["id"] = Wire.I(c, "id"), ["label"] = Wire.S(c, "label"), ["isFixed"] = false, ["correct"] = Wire.B(c, "correct"), ["selected"] = false,
                        ["assetNames"] = new JsonArray(), ["assets"] = new JsonArray()
                    }).ToArray())
                },
                ["modelFeedback"] = Wire.S(bank, "feedback") == null ? new JsonArray()
                    : new JsonArray(new JsonObject { ["id"] = revision.ToString(), ["feedbackText"] = Wire.S(bank, "feedback"), ["isShowHide"] = true, ["outcomeTypeId"] = 1 }),
                ["userAttemptDetails"] = new JsonObject { ["timeSpent"] = 0, ["correct"] = false, ["submit"] = false, ["userAnswer"] = "" },
                ["rules"] = new JsonObject
                {
                    ["scorePerItem"] = 1,
                    ["metadatas"] = new JsonArray(new JsonObject { ["name"] = Wire.S(bank, "metadataName"), ["value"] = Wire.S(bank, "metadataValue") })
                }
            };
        }

        /// <summary>The instance as sent: right answers, per-item results and feedback hidden until completion.</summary>
        private static JsonObject View(JsonObject instance)
        {
            var view = instance.DeepClone().AsObject();
            if (Wire.S(instance, "testStatus") != "completed")
            {
                foreach (var item in view["items"].AsArray())
                {
                    item["userAttemptDetails"]["correct"] = false;
                    item["modelFeedback"] = new JsonArray();
                    foreach (var choice in item["choiceInteraction"]["simpleChoices"].AsArray())
                    {
                        choice["correct"] = false;
                    }
                }
            }
            return view;
        }
    }
}
