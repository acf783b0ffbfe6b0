// Stand-in device: the LMS stand-in's operator, who changes the server while the app runs (`lms …`), through the
// same hooks of its state that the tests use.
using System.Linq;
using System.Text.Json.Nodes;
using LmsServer;

namespace Device
{
    /// <summary>
    /// `lms expire` ends the access tokens issued so far (a refresh still renews them), `lms revoke` the refresh tokens
    /// too, `lms update optional|mandatory` marks the running build outdated in the app-versions list, and
    /// `lms assign &lt;user-id&gt; &lt;product-id&gt;` gives the user an assignment of the product.
    /// </summary>
    public static class Operator
    {
        const string Usage = "usage: lms expire|revoke|update optional|update mandatory|assign <user-id> <product-id>";

        /// <summary>Carries out the words after `lms`; gives an error line, or null when done.</summary>
        public static string Run(ServerState state, string[] words)
        {
            lock (state.Sync)
            {
                switch (words.Length > 1 ? words[1] : null)
                {
                    case "expire":
                    case "revoke":
                        state.Tokens.ExpireAll();
                        if (words[1] == "revoke")
                        {
                            state.RefreshTokens.Clear();
                        }
                        state.Log("operator: access tokens expired" + (words[1] == "revoke" ? ", refresh tokens revoked" : string.Empty));
                        return null;
                    case "update" when words.Length == 3 && (words[2] == "optional" || words[2] == "mandatory"):
                        string build = ZalnoFen.CommonUtils.GetInstance().AppVersionCode.ToString();
                        state.AppVersions.Where(v => Wire.S(v, "platform") == "android" && Wire.S(v, "versionCode") == build).ToList().ForEach(v => state.AppVersions.Remove(v));
                        state.AppVersions.Add(new JsonObject
                        {
                            ["id"] = state.NextId(), ["platform"] = "android", ["type"] = "app", ["versionCode"] = build,
                            ["isActive"] = true, ["isOutdated"] = true, ["isMandatoryUpgrade"] = words[2] == "mandatory", ["releaseDate"] = Wire.Now()
                        });
                        state.Log("operator: build " + build + " outdated, " + words[2] + " update");
                        return null;
                    case "assign" when words.Length == 4 && int.TryParse(words[3], out int productId):
                        var first = state.Assignments.FirstOrDefault(a => Wire.S(a, "userId") == words[2]);
                        var product = state.Product(productId);
                        if (first == null || product == null)
                        {
                            return first == null ? "no user " + words[2] + " with assignments" : "no product " + productId;
                        }
                        // Shaped like the user's first assignment, as the tests give one.
                        var given = first.DeepClone().AsObject();
                        given["id"] = state.NextId();
                        given["productId"] = productId;
                        given["productName"] = Wire.S(product, "name");
                        given["productType"] = Wire.S(product, "productType");
                        given["productStatus"] = "NOT_ATTEMPTED";
                        given["lastAttemptStatus"] = "NOT_ATTEMPTED";
                        given["readPercentage"] = "0";
                        given["updatedTime"] = Wire.Now();
                        state.Assignments.Add(given);
                        state.Log("operator: assignment " + Wire.S(given, "id") + " of product " + productId + " for user " + words[2]);
                        return null;
                    default:
                        return Usage;
                }
            }
        }
    }
}
